/*
 * Builds the chart series and summary numbers for a pressure graph from one therapy session's
 * data. The constructor casts the session info to SessionInfoV6, stores the session length and
 * runs ProcessReportData. That method asks RDL.Session for dictionaries keyed by session start
 * time and loads each kind of pressure into chartData as a ChartDataSeries. Step-type lists also
 * add to per-type time-weighted averages in averageData, and scalar trend values are read straight
 * into fields. Properties expose the results, and Dispose empties chartData.
 */
#region using directives

using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PSTD.V3;

#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    /// <summary>
    /// Report Logic class for Pressure graph section of 
    /// BiPAP autoSV Report
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        #region private fields

        /// <summary>
        /// EPAP summary value taken from averageData after the EPAP series is loaded, or a settings
        /// fallback when the accumulated duration is zero; it is 0 when no valid EPAP entry was
        /// found.
        /// </summary>
        private float epapPressure;
        /// <summary>
        /// IPAP summary value, found the same way as epapPressure but from the IPAP entries.
        /// </summary>
        private float ipapPressure;
        /// <summary>
        /// Read from averageData under PressureType.IPAPRange, which only LoadPressureDataPoints
        /// writes to; the range loaders below build chart points but add nothing to averageData.
        /// </summary>
        private float ipapRangePressure;
        /// <summary>
        /// Single trend value stored for the session start time; this and the setting fields below
        /// stay 0 when the session has no entry for that key.
        /// </summary>
        private float maxPressureSetting;
        private float minEPAPPressureSetting;
        /// <summary>
        /// Last entry of the min IPAP setting list for this session, as picked by GetLastValue; it
        /// is not charted.
        /// </summary>
        private float minIPAPPressureSetting;
        private float ninetyPercentEPAP;
        private float averagePS;

        /// <summary>
        /// One time-weighted accumulator per pressure type, created lazily on the first valid step
        /// entry of that type; a type with no valid entries has no key here.
        /// </summary>
        private IDictionary<PressureType, TimeWeightedValue> averageData;

        /// <summary>
        /// Holds one series per loaded pressure type; every loader uses Dictionary.Add, so loading
        /// the same type twice in one run throws ArgumentException.
        /// </summary>
        private IDictionary<PressureType, ChartDataSeries> chartData;
        /// <summary>
        /// Filled only when the list overload of LoadPressureData receives
        /// PressureType.MinIPAPSetting, storing the first entry's value once per session start
        /// time.
        /// </summary>
        private IDictionary<DateTime, float> minIPAPValues;
        private SessionInfo sessionInfo;
        /// <summary>
        /// Set once Dispose has run, so repeated Dispose calls do nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Session end minus start; the scalar overload of LoadPressureData uses it to decide how
        /// many one-minute points a flat line gets.
        /// </summary>
        private TimeSpan totalDuration;
        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PressureGraphReportLogic" /> class.
        /// It initializes the pressure graph section of the report.
        /// </summary>
        /// <param name="logic">The therapy data report report logic.</param>
        /// <param name="info">The session info.</param>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            // Every lookup below uses ((SessionInfoV6)sessionInfo).StartTime as the dictionary
            // key, so an info object of another type fails this cast with InvalidCastException
            // before any data is loaded.
            this.sessionInfo = info;
            totalDuration = ((SessionInfoV6)sessionInfo).EndTime - ((SessionInfoV6)sessionInfo).StartTime;            
            // All processing happens here in the constructor, so every property already holds its
            // final value when the caller first reads it.
            ProcessReportData();
        }

        #endregion

        #region public  properties

        /// <summary>
        /// Gets EPAPPressure.
        /// </summary>
        public float EPAPPressure
        {
            get
            {
                return epapPressure;
            }
        }

        /// <summary>
        /// Gets IPAPPressure.
        /// </summary>
        public float IPAPPressure
        {
            get
            {
                return ipapPressure;
            }
        }

        /// <summary>
        /// Gets IPAPRangePressure.
        /// </summary>        
        public float IPAPRangePressure
        {
            get
            {
                return ipapRangePressure;
            }
        }

        /// <summary>
        /// Gets MinIPAPPressureSetting.
        /// </summary>
        public float MinIPAPPressureSetting
        {
            get
            {
                return minIPAPPressureSetting;
            }
        }

        /// <summary>
        /// Gets the TotalDuration.
        /// </summary>
        public TimeSpan TotalDuration
        {
            // Can be negative if EndTime is earlier than StartTime; in that case no flat-line
            // points are produced.
            get
            {
                return totalDuration;
            }
        }

        /// <summary>
        /// Gets MinEPAPPressureSetting.
        /// </summary>
        public float MinEPAPPressureSetting
        {
            get
            {
                return minEPAPPressureSetting;
            }
        }

        /// <summary>
        /// Gets MaxPressureSetting.
        /// </summary>
        public float MaxPressureSetting
        {
            get
            {
                return maxPressureSetting;
            }
        }

        /// <summary>
        /// Gets NinetyPercentEPAP.
        /// </summary>
        public float NinetyPercentEPAP
        {
            get
            {
                return ninetyPercentEPAP;
            }
        }

        /// <summary>
        /// Gets AveragePS.
        /// </summary>
        public float AveragePS
        {
            get
            {
                return averagePS;
            }
        }

        /// <summary>
        /// Gets ChartData.
        /// </summary>
        public IDictionary<PressureType, ChartDataSeries> ChartData
        {
            // Returns the live dictionary, not a copy; after Dispose it is null.
            get
            {
                return chartData;
            }
        }

        /// <summary>
        /// This method handles the processing of data required to show on report for pressure graph section.
        /// </summary>
        void ProcessReportData()
        {
            // Fresh collections for each run, because the loaders Add to them and would throw on
            // keys left over from an earlier run.
            averageData = new Dictionary<PressureType, TimeWeightedValue>();
            chartData = new Dictionary<PressureType, ChartDataSeries>();
            minIPAPValues = new Dictionary<DateTime, float>();
            
            // These initial empty dictionaries are replaced by the results of the session calls
            // below before they are read.
            IDictionary<DateTime, List<RelativeTimeData>> pressureValues = new Dictionary<DateTime, List<RelativeTimeData>> ();
            IDictionary<DateTime, float> averagePressureValues = new Dictionary<DateTime, float>();
            IDictionary<DateTime, float> averagePressureValue = new Dictionary<DateTime, float>();
            IDictionary<DateTime, List<RelativeTimePeriodicData>> maxPressureValues = new Dictionary<DateTime, List<RelativeTimePeriodicData>> ();
            IDictionary<DateTime, List<RelativeTimePeriodicData>> minPressureValues = new Dictionary<DateTime, List<RelativeTimePeriodicData>> ();

            // EPAP must be loaded before its average is read, because
            // GetAverageValue(PressureType) only sees what LoadPressureDataPoints put into
            // averageData.
            pressureValues = RDL.Session.GetEpapPressure();
            LoadPressureData(PressureType.EPAP, pressureValues);
            epapPressure = GetAverageValue(PressureType.EPAP);

            // IPAP follows the same load-then-average order as EPAP.
            pressureValues = RDL.Session.GetIpapPressure();
            LoadPressureData(PressureType.IPAP, pressureValues);
            ipapPressure = GetAverageValue(PressureType.IPAP);

            // Max and min IPAP come as periodic sample blocks; they are drawn as a band, with max
            // in Y and min in Y1.
            maxPressureValues = RDL.Session.GetMaxIpapPressurePeriodic();
            minPressureValues = RDL.Session.GetMinIpapPressurePeriodic();
            LoadIPAPARangeData(PressureType.IPAPRange, maxPressureValues, minPressureValues);
            ipapRangePressure = GetAverageValue(PressureType.IPAPRange);

            // The max pressure setting is one value per session: it is drawn as a flat line across
            // the session, and the same trend is fetched again for the summary field.
            averagePressureValues = RDL.Session.GetTrendMaxPressureSetting();
            LoadPressureData(PressureType.MaxPressureSetting, averagePressureValues);
            maxPressureSetting = GetAverageValue(RDL.Session.GetTrendMaxPressureSetting());
            
            // The min IPAP setting gets no series here; only its last value for this session is
            // kept.
            pressureValues = RDL.Session.GetMinIpapPressureSetting();
            minIPAPPressureSetting = GetAverageValue(pressureValues, ((SessionInfoV6)sessionInfo).StartTime);

            // The min EPAP setting is handled like the max setting: a flat line plus a scalar
            // summary value.
            averagePressureValue = RDL.Session.GetTrendMinEpapPressureSetting();
            LoadPressureData(PressureType.MinEPAPSetting, averagePressureValue);
            minEPAPPressureSetting = GetAverageValue(RDL.Session.GetTrendMinEpapPressureSetting());
            
            // Ninety-percent EPAP and average pressure support are summary numbers only; each is 0
            // when the trend has no entry for this session.
            ninetyPercentEPAP= GetAverageValue(RDL.Session.GetTrendNinetyPercentEpap());
            
            averagePS = GetAverageValue(RDL.Session.GetTrendAvgPressureSupport());
        }

        /// <summary>
        /// Gets the average value.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <returns>Average value</returns>
        private float GetAverageValue(PressureType pressureType)
        {
            // Stays 0 when this pressure type never received a valid entry.
            float averageValue =  0;
            TimeWeightedValue timeWeightedValue;
            if (!averageData.TryGetValue(pressureType, out timeWeightedValue))
            {
                timeWeightedValue = null;
            }

            if (timeWeightedValue != null)
            {
                //To handle the compliance of less than 60 mins
                if (timeWeightedValue.TotalDuration == TimeSpan.Zero)
                {
                    switch (pressureType)
                    {
                        case PressureType.EPAP:
                            averageValue = minEPAPPressureSetting;
                            break;
                        case PressureType.IPAP:
                        case PressureType.IPAPRange:
                        default:
                            averageValue = minIPAPPressureSetting;
                            break;
                    }
                }
                else
                {
                    // Uses the accumulator built from the (duration, value) pairs added in
                    // LoadPressureDataPoints, rounded by GetRoundedAverageValue with 1 as its
                    // argument.
                    averageValue = timeWeightedValue.GetRoundedAverageValue(1);

                }
            }
            return averageValue;
        }

        /// <summary>
        /// Gets the average value.
        /// </summary>
        /// <param name="averageData">The average data.</param>
        /// <param name="sessionStartTime">The session start time.</param>
        /// <returns>Average value</returns>
        private float GetAverageValue(IDictionary<DateTime, List<RelativeTimeData>> averageData, DateTime sessionStartTime)
        {
            // Looks up this session's list and defers to GetLastValue; it returns 0 when the
            // session start time is not a key.
            float averageValue = 0;
            List<RelativeTimeData> relativeTimeData;
            if (averageData.TryGetValue(sessionStartTime, out relativeTimeData))
            {
                averageValue = GetLastValue(relativeTimeData);
            }
            return averageValue;
        }

        /// <summary>
        /// Gets the average value.
        /// </summary>
        /// <param name="averagePressureValues">The average pressure values.</param>
        /// <returns>Average value</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averagePressureValues)
        {
            // Reads the scalar stored for this session's start time, or returns 0 when that key is
            // missing.
            float averageValue = 0;
            float averagePressureValue;
            if (averagePressureValues.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out averagePressureValue))
            {
                averageValue = averagePressureValue;
            }
            return averageValue;
        }

        /// <summary>
        /// This method handles the loading of pressure graph for pressure charts 
        /// such as EPAP, IPAP,MaxPressureSetting, MinIPAPSetting, SetMarginOfSafety 
        /// and MinEPAPSetting.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="pressureData">The pressure data.</param>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData)
        {
            // Builds a step series from a list of timed entries for one pressure type and
            // registers it in chartData.
            ChartDataSeries chartDataSeries; 
            List<RelativeTimeData> relativeTimeData;
            // When the session has no data, an empty series with float X and Y types is still
            // added, so chartData has a key for every type that was loaded.
            if (!pressureData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativeTimeData))
            {
                chartDataSeries = new ChartDataSeries();
                chartDataSeries.X.DataType = typeof(float);
                chartDataSeries.Y.DataType = typeof(float);
                chartData.Add(pressureType, chartDataSeries);
                return;
            }

            chartDataSeries = LoadPressureDataPoints(pressureType, relativeTimeData);
            chartData.Add(pressureType, chartDataSeries);

            // Expects at least one entry in the list, since it reads relativeTimeData[0]; the
            // ContainsKey check keeps a second call for the same session from throwing on Add.
            if (pressureType == PressureType.MinIPAPSetting && !minIPAPValues.ContainsKey(((SessionInfoV6)sessionInfo).StartTime))
            {
                minIPAPValues.Add(((SessionInfoV6)sessionInfo).StartTime, ((RelativeTimeDataV3)relativeTimeData[0]).Value);
            }    
        }

        /// <summary>
        /// This method handles the loading of pressure graph for pressure charts 
        /// such as EPAP, IPAP,MaxPressureSetting, MinIPAPSetting, SetMarginOfSafety 
        /// and MinEPAPSetting from a single value per session.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="pressureData">The pressure data.</param>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, float> pressureData)
        {
            // Turns one scalar per session into a flat line so it can be drawn next to the step
            // series.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            // The -1 is overwritten by TryGetValue in both outcomes, since an out argument is
            // always assigned; on a miss it becomes 0f.
            float pressureValue = -1;
            if (!pressureData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out pressureValue))
            {
                chartDataSeries.X.DataType = typeof(float);
                chartDataSeries.Y.DataType = typeof(float);
                chartData.Add(pressureType, chartDataSeries);
                return;
            }

            // Adds one point per whole minute, with x in hours. Example: a session of 90.5 minutes
            // gives minutes 1 to 90, so x runs from 1/60 to 1.5, each at the same pressure value.
            // Fractional trailing minutes get no point.
            if (totalDuration.TotalHours > 0)
            {
                for (double minutes = 1; minutes <= totalDuration.TotalMinutes; minutes++)
                {
                    chartDataSeries.X.Add(minutes / 60);
                    chartDataSeries.Y.Add(pressureValue);
                }
            }            
            chartData.Add(pressureType, chartDataSeries);
        }

        /// <summary>
        /// This method handles the loading of pressure graph for pressure charts 
        /// such as EPAP, IPAP,MaxPressureSetting, MinIPAPSetting, SetMarginOfSafety 
        /// and MinEPAPSetting.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="relativeTimeData">The relative time data.</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadPressureDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeData)
        {
            // Turns entries with a start offset, a duration and a value into a stepped line, and
            // feeds every valid entry into averageData for this type. All x values are hours from
            // the session start.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // Cursor marking where the previous entry ended; it starts at zero, the session start.
            TimeSpan minutesBeforeSession = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
                for (int index = 0; index < relativeTimeData.Count; index++)
                {
                    if (((RelativeTimeDataV3)relativeTimeData[index]).Value != -1)
                    {
                        // A gap between the cursor and this entry's start is filled with two -1
                        // points. Example: cursor at 30 minutes and entry at 45 minutes adds (0.5,
                        // -1) and (0.75, -1), then the cursor moves to 45 minutes.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime > minutesBeforeSession)
                        {
                            chartDataSeries.X.Add(minutesBeforeSession.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            minutesBeforeSession = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // An entry that starts before the cursor (an overlap) pulls the cursor
                        // back, so the entry is still drawn at its own start time.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime < minutesBeforeSession)
                        {
                            minutesBeforeSession = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // After the two adjustments above the cursor always equals this entry's
                        // start, so every valid entry reaches this block.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime == minutesBeforeSession)
                        {
                            // Two points with the same value draw a flat step from start to start
                            // plus duration. Example: start 60 minutes, duration 30 minutes, value
                            // 8 gives (1.0, 8) and (1.5, 8).
                            if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes > 0)
                            {
                                chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                                chartDataSeries.X.Add(((((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes +
                                               ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60));
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                            else
                            {
                                // An entry at offset zero or earlier is pinned to x = 0; its end
                                // point is still start plus duration, converted to float hours.
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                                float x = (float)(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60;
                                chartDataSeries.X.Add( x);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                        }

                        // The accumulator is created on first use, so a type whose entries are all
                        // -1 never gets a key in averageData.
                        TimeWeightedValue averageValue;
                        if (!averageData.TryGetValue(pressureType, out averageValue))
                        {
                            averageValue = new TimeWeightedValue();
                            averageData.Add(pressureType, averageValue);
                        }

                        // Weight is the entry's duration, so longer steps count more in the
                        // average.
                        averageValue.Add(((RelativeTimeDataV3)relativeTimeData[index]).Duration, ((RelativeTimeDataV3)relativeTimeData[index]).Value);
                    }
                    // Advancing by duration makes the cursor the expected start of the next entry,
                    // which the gap and overlap checks compare against.
                    minutesBeforeSession += ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                }
            }
            return chartDataSeries;
        }

        /// <summary>
        /// This method handles the loading of pressure graph for pressure charts such as IPAPRange. 
        /// It is used to show ipaprange for every minute.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="maxipapPressureData">The max ipap pressure data.</param>
        /// <param name="minipapPressureData">The min ipap pressure data.</param>
        private void LoadIPAPARangeData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimePeriodicData>> maxipapPressureData, IDictionary<DateTime, List<RelativeTimePeriodicData>> minipapPressureData)
        {
            // Builds the IPAP band series from matching max and min periodic data for this
            // session.
            ChartDataSeries chartDataSeries;
            List<RelativeTimePeriodicData> relativeTimeData1 = null;
            List<RelativeTimePeriodicData> relativeTimeData2 = null;

            // Without max data an empty series is registered, with X, Y and Y1 typed as float so
            // the band chart still has a key.
            if (!maxipapPressureData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativeTimeData1))
            {
                chartDataSeries = new ChartDataSeries();
                chartDataSeries.X.DataType = typeof(float);
                chartDataSeries.Y.DataType = typeof(float);
                chartDataSeries.Y1.DataType = typeof(float);
                chartData.Add(pressureType, chartDataSeries);
                return;
            }
            // Missing min data becomes an empty list; unless the max list is also empty, the
            // counts then differ and the intermediate path below is taken.
            if (!minipapPressureData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativeTimeData2))
            {
                relativeTimeData2 = new List<RelativeTimePeriodicData>();
            }
            chartDataSeries = LoadIPAPARangeDataPoints(pressureType, relativeTimeData1, relativeTimeData2);
            chartData.Add(pressureType, chartDataSeries);
        }

        /// <summary>
        /// This method handles the loading of pressure graph for pressure charts such as 
        /// IPAPRange. It is used to show ipaprange for every minute.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="relativeTimeData1">The relative time data1.</param>
        /// <param name="relativeTimeData2">The relative time data2.</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadIPAPARangeDataPoints(PressureType pressureType, List<RelativeTimePeriodicData> relativeTimeData1, List<RelativeTimePeriodicData> relativeTimeData2)
        {
            // Draws the band when the max and min lists have the same number of entries, pairing
            // them by index: Y is the max sample and Y1 the min sample at each x, in hours.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            chartDataSeries.Y1.DataType = typeof(float);
            int maxrecordCount = 0;
            int minrecordcount = 0;
            int rangerecordCount = 0;
            int count = 1;
            double minVal = 0.0;
            double minutes = 0.0;
            // Same end-of-previous-entry cursor as in LoadPressureDataPoints, but driven only by
            // the max list's start times and durations.
            TimeSpan minutesBeforeSession = new TimeSpan();
            // Only lists of equal, non-zero length are paired here; anything else, including two
            // empty lists, goes to LoadIPAPIntermediateRangeDataPoints.
            if (relativeTimeData1.Count == relativeTimeData2.Count && relativeTimeData1.Count > 0)
            {
                for (int index = 0; index < relativeTimeData1.Count; index++)
                {
                    if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[0] != -1)
                    {
                        // Gap filler as in the step series, with both band edges set to -1 for the
                        // empty span.
                        if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime > minutesBeforeSession)
                        {
                            chartDataSeries.X.Add(minutesBeforeSession.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.Y1.Add(-1f);

                            chartDataSeries.X.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.Y1.Add(-1f);

                            minutesBeforeSession = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime;
                        }

                        if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime < minutesBeforeSession)
                        {
                            minutesBeforeSession = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime;
                        }

                        if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime == minutesBeforeSession)
                        {
                            if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime.TotalMinutes > 0)
                            {
                                // Samples per entry are duration in milliseconds divided by
                                // Period, which is compared against milliseconds here; the smaller
                                // of the max and min counts limits the inner loop. Example: 10
                                // minutes at a Period of 60000 gives 10 samples.
                                maxrecordCount = (int)(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period);
                                minrecordcount = (int)(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Period);
                                rangerecordCount = minrecordcount < maxrecordCount ? minrecordcount : maxrecordCount;

                                // The first point puts sample 0 at the entry start, and the loop
                                // then places sample i at start plus (i + 1) periods, so sample 0
                                // appears at both the start and one period later.
                                chartDataSeries.X.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime.TotalMinutes / 60);
                                chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[0]);
                                chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[0]);
                                minVal = Convert.ToDouble(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period);
                                // Turns the period from milliseconds into hours, dividing by
                                // 3,600,000. Example: 60000 ms becomes 1/60 hour, so with a start
                                // at 60 minutes the x values run 1.0, 1.0167, 1.0333 and so on.
                                minVal /= (60 * 60 * 1000);

                                minutes = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime.TotalMinutes / 60 + minVal;
                                for (int innerInd = 0; innerInd < rangerecordCount; innerInd++)
                                {
                                    chartDataSeries.X.Add(minutes);
                                    chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[innerInd]);
                                    chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[innerInd]);
                                    minutes += minVal;
                                }
                            }
                            else
                            {
                                // Division binds before the addition, so the entry's RelativeTime
                                // in milliseconds is added to the per-period sample count; at a
                                // start of exactly zero this is just duration divided by Period.
                                maxrecordCount = (int)(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime.TotalMilliseconds +
                                ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period);

                                minrecordcount = (int)(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).RelativeTime.TotalMilliseconds
                                + ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Period);

                                rangerecordCount = minrecordcount < maxrecordCount ? minrecordcount : maxrecordCount;

                                // The zero-start branch pins the first point to x = 0 and places
                                // sample i at Period hours times (i + 1), which gives the same
                                // spacing as the other branch but measured from zero.
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[0]);
                                chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[0]);
                                minVal = Convert.ToDouble(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period);
                                minVal /= (60 * 60 * 1000);
                                // Reset for each entry, so the x spacing restarts at one period
                                // from zero.
                                count = 1;
                                for (int innerInd = 0; innerInd < rangerecordCount; innerInd++)
                                {
                                    chartDataSeries.X.Add(minVal * count);
                                    chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[innerInd]);
                                    chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[innerInd]);
                                    count++;
                                }
                            }
                        }
                    }
                    // Only the max list's duration moves the cursor; the min entry at the same
                    // index is assumed to cover the same span.
                    minutesBeforeSession += ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Duration;
                }
            }
            else
            { 
                // Unequal or empty lists are sent to the intermediate builder instead.
                chartDataSeries = LoadIPAPIntermediateRangeDataPoints(pressureType, relativeTimeData1, relativeTimeData2);
            }
            return chartDataSeries;
        }

        /// <summary>
        /// This method handles when we get a chunk of MIN and MAX values, to create an intermediate values for these MIN and MAX values
        /// for IPAPRange.It is used to show ipaprange for every minute.
        /// </summary>
        /// <param name="pressureType">Type of the pressure.</param>
        /// <param name="relativeTimeData1">The relative time data1.</param>
        /// <param name="relativeTimeData2">The relative time data2.</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadIPAPIntermediateRangeDataPoints(PressureType pressureType, List<RelativeTimePeriodicData> relativeTimeData1, List<RelativeTimePeriodicData> relativeTimeData2)
        {
            // Used when the max and min lists differ in length. It rewrites the entries of each
            // list in place and then draws the band the same way as the paired path, stopping at
            // the shorter list.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            chartDataSeries.Y1.DataType = typeof(float);

            List<RelativeTimePeriodicData> tempListOne = null;
            List<RelativeTimePeriodicData> tempListTwo = null;
            int maxrecordCount = 0;
            int minrecordcount = 0;
            int rangerecordCount = 0;
            int count = 1;
            TimeSpan minutesBeforeSession = new TimeSpan();
            // tempListOne is the caller's list itself, not a copy, so the Period, sample and
            // RelativeTime writes below change the RelativeTimePeriodicDataV3 objects held by the
            // session data.
            if (relativeTimeData1.Count > 0)
            {
                tempListOne = relativeTimeData1;
                for (int index = 0; index < relativeTimeData1.Count; index++)
                {
                    // Only entries with at least two samples are spread out; Count / 2 uses
                    // integer division, so an entry with 5 samples spreads 2.
                    if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData.Count / 2 >= 1)
                    {
                        if (tempListOne == null)
                        {
                            for (int i = 0; i < ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData.Count / 2; i++)
                            {
                                tempListOne.RemoveAt(i);
                                ((RelativeTimePeriodicDataV3)tempListOne[i]).Period = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period;
                                ((RelativeTimePeriodicDataV3)tempListOne[i]).PeriodicData[0] = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[i];
                                // The first spread item takes the entry's own start, and each
                                // later item starts two minutes after the one before it.
                                if (i == 0)
                                {
                                    ((RelativeTimePeriodicDataV3)tempListOne[i]).RelativeTime = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime;
                                }
                                else
                                {
                                    ((RelativeTimePeriodicDataV3)tempListOne[i]).RelativeTime = ((RelativeTimePeriodicDataV3)tempListOne[i - 1]).RelativeTime + TimeSpan.FromMinutes(2);
                                }
                            }
                        }
                        else
                        {
                            // New items are addressed from the list's current count; sample i +
                            // temp becomes sample 0 of item i + temp.
                            int temp = tempListOne.Count;
                            for (int i = 0; i < ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData.Count / 2; i++)
                            {
                                ((RelativeTimePeriodicDataV3)tempListOne[i + temp]).Period = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).Period;
                                ((RelativeTimePeriodicDataV3)tempListOne[i + temp]).PeriodicData[0] = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).PeriodicData[i + temp];
                                // An item keeps the entry's own start only if that start lies more
                                // than two minutes after the previous item's start; otherwise it
                                // is placed exactly two minutes after the previous item.
                                if (((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime > ((RelativeTimePeriodicDataV3)tempListOne[i + temp - 1]).RelativeTime + TimeSpan.FromMinutes(2))
                                {
                                    ((RelativeTimePeriodicDataV3)tempListOne[i + temp]).RelativeTime = ((RelativeTimePeriodicDataV3)relativeTimeData1[index]).RelativeTime;
                                }
                                else
                                {
                                    ((RelativeTimePeriodicDataV3)tempListOne[i + temp]).RelativeTime = ((RelativeTimePeriodicDataV3)tempListOne[i + temp - 1]).RelativeTime + TimeSpan.FromMinutes(2);
                                }
                            }
                        }
                    }
                }
            }
            // The min list is rewritten the same way as the max list, with its own two-minute
            // spacing.
            if (relativeTimeData2.Count > 0)
            {
                tempListTwo = relativeTimeData2;
                for (int index = 0; index < relativeTimeData2.Count; index++)
                {
                    if (((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData.Count / 2 >= 1)
                    {
                        if (tempListTwo == null)
                        {
                            for (int i = 0; i < ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData.Count / 2; i++)
                            {
                                tempListTwo.RemoveAt(i);
                                ((RelativeTimePeriodicDataV3)tempListTwo[i]).Period = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Period;
                                ((RelativeTimePeriodicDataV3)tempListTwo[i]).PeriodicData[0] = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[i];
                                // Same first-item rule as for the max list: start at the entry's
                                // own time, then step by two minutes.
                                if (i == 0)
                                {
                                    ((RelativeTimePeriodicDataV3)tempListTwo[i]).RelativeTime = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).RelativeTime;
                                }
                                else
                                {
                                    ((RelativeTimePeriodicDataV3)tempListTwo[i]).RelativeTime = ((RelativeTimePeriodicDataV3)tempListTwo[i - 1]).RelativeTime + TimeSpan.FromMinutes(2);
                                }
                            }
                        }
                        else
                        {
                            int temp = tempListTwo.Count;
                            for (int i = 0; i < ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData.Count / 2; i++)
                            {
                                ((RelativeTimePeriodicDataV3)tempListTwo[i + temp]).Period = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).Period;
                                ((RelativeTimePeriodicDataV3)tempListTwo[i + temp]).PeriodicData[0] = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).PeriodicData[i + temp];
                                // Same two-minute spacing rule as for the max list, checked
                                // against the previous min item.
                                if (((RelativeTimePeriodicDataV3)relativeTimeData2[index]).RelativeTime > ((RelativeTimePeriodicDataV3)tempListTwo[i + temp - 1]).RelativeTime + TimeSpan.FromMinutes(2))
                                {
                                    ((RelativeTimePeriodicDataV3)tempListTwo[i + temp]).RelativeTime = ((RelativeTimePeriodicDataV3)relativeTimeData2[index]).RelativeTime;
                                }
                                else
                                {
                                    ((RelativeTimePeriodicDataV3)tempListTwo[i + temp]).RelativeTime = ((RelativeTimePeriodicDataV3)tempListTwo[i + temp - 1]).RelativeTime + TimeSpan.FromMinutes(2);
                                }
                            }
                        }
                    }
                }
            }
            // Drawing needs both lists and a non-empty max list; the loop below stops at whichever
            // list is shorter.
            if (tempListOne != null && tempListTwo != null && tempListOne.Count > 0)
            {
                for (int index = 0; index < tempListOne.Count && index < tempListTwo.Count; index++)
                {
                    // From here the drawing follows LoadIPAPARangeDataPoints, with the same -1
                    // skip, gap filler, overlap rewind and cursor.
                    if (((RelativeTimePeriodicDataV3)tempListOne[index]).PeriodicData[0] != -1)
                    {
                        if (((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime > minutesBeforeSession)
                        {
                            chartDataSeries.X.Add(minutesBeforeSession.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.Y1.Add(-1f);
                            chartDataSeries.X.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.Y1.Add(-1f);
                            minutesBeforeSession = ((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime;
                        }

                        if (((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime < minutesBeforeSession)
                        {
                            minutesBeforeSession = ((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime;
                        }

                        if (((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime == minutesBeforeSession)
                        {
                            if (((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime.TotalMinutes > 0)
                            {
                                // Same sample count as the paired path: the smaller of duration
                                // divided by Period across the two lists.
                                maxrecordCount = (int)(((RelativeTimePeriodicDataV3)tempListOne[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)tempListOne[index]).Period);
                                minrecordcount = (int)(((RelativeTimePeriodicDataV3)tempListTwo[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)tempListTwo[index]).Period);
                                rangerecordCount = minrecordcount < maxrecordCount ? minrecordcount : maxrecordCount;
                                chartDataSeries.X.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime.TotalMinutes / 60);
                                chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).PeriodicData[0]);
                                chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)tempListTwo[index]).PeriodicData[0]);
                                for (int j = 0; j < rangerecordCount; j++)
                                {
                                    // Computes each x directly as start hours plus Period hours
                                    // times (j + 1), rather than summing an increment, which gives
                                    // the same positions as the paired path.
                                    chartDataSeries.X.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime.TotalMinutes / 60 + Convert.ToDouble(((RelativeTimePeriodicDataV3)tempListOne[index]).Period) / (60 * 60 * 1000) * (j + 1));
                                    chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).PeriodicData[j]);
                                    chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)tempListTwo[index]).PeriodicData[j]);
                                }
                            }
                            else
                            {
                                maxrecordCount = (int)(((RelativeTimePeriodicDataV3)tempListOne[index]).RelativeTime.TotalMilliseconds +
                                ((RelativeTimePeriodicDataV3)tempListOne[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)tempListOne[index]).Period);
                                minrecordcount = (int)(((RelativeTimePeriodicDataV3)tempListTwo[index]).RelativeTime.TotalMilliseconds +
                                    ((RelativeTimePeriodicDataV3)tempListTwo[index]).Duration.TotalMilliseconds / ((RelativeTimePeriodicDataV3)tempListTwo[index]).Period);
                                rangerecordCount = minrecordcount < maxrecordCount ? minrecordcount : maxrecordCount;

                                // The zero-start entry is pinned to x = 0, and count gives later
                                // samples x = Period hours times count.
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).PeriodicData[0]);
                                chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)tempListTwo[index]).PeriodicData[0]);
                                count = 1;
                                for (int j = 0; j < rangerecordCount; j++)
                                {
                                    chartDataSeries.X.Add(Convert.ToDouble(((RelativeTimePeriodicDataV3)tempListOne[index]).Period) / (60 * 60 * 1000) * count);
                                    chartDataSeries.Y.Add(((RelativeTimePeriodicDataV3)tempListOne[index]).PeriodicData[j]);
                                    chartDataSeries.Y1.Add(((RelativeTimePeriodicDataV3)tempListTwo[index]).PeriodicData[j]);
                                    count++;
                                }
                            }
                        }
                    }
                    // The cursor follows the rewritten max list's durations.
                    minutesBeforeSession += ((RelativeTimePeriodicDataV3)tempListOne[index]).Duration;
                }
            }
            return chartDataSeries;
        }

        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// Dispose(bool disposing) executes in two distinct scenarios.

        /// If disposing equals true, the method has been called directly or indirectly by a user’s code. Managed and unmanaged resources can be disposed.

        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">set to <c>true</c> if allowed to reset the properties </param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes Dispose run its work once, so base.Dispose is not called again on a
            // repeat call.
            if (!disposed)
            {
                try
                {
                    //release managed Resources
                    if (disposing && (chartData != null))
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
                finally
                {
                    // In finally, so the flag is set and the base class is disposed even if
                    // clearing the dictionary throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

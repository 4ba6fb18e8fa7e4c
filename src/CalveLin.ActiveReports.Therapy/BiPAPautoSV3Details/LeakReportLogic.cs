/*
 * Builds the chart series and summary figures for the leak section of a report on one therapy
 * session. Everything is computed once, in the constructor, and the properties only return stored
 * results. Each source dictionary from RDL.Session is looked up by the session's start time, and
 * each sample becomes a pair of points on an X axis in hours from the session start. A chart
 * ceiling (maxEventValue) is raised while the total leak samples are read and then rounded. The
 * connector band and the large leak markers are drawn at that ceiling, so they are built after the
 * leak series.
 */
using System;
using System.Collections.Generic;
using Encore.Utilities;
using CalveLin.ActiveReports.Therapy.Utilities;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using V3 = CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.Utilities;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.DataContainers;
using C1.Win.C1Chart;


namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    /// <summary>
    /// Turns the session's leak, connector and large leak data into chart series keyed by LeakType,
    /// plus average and large leak totals.
    /// </summary>
    class LeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Chart ceiling shared by every series. It starts at 150, may be raised and rounded while
        /// total leak is loaded, and then sets the Y of the band and marker points.
        /// </summary>
        private float maxEventValue = 150;
        /// <summary>
        /// Time-weighted average of the displayed leak type, clamped at 0; stays 0 when that type
        /// has no samples.
        /// </summary>
        private float avgLeak;
        private float largeLeakPercent;
        /// <summary>
        /// Value from the large leak trend for this session, divided by 60; stays 0 when there is
        /// none.
        /// </summary>
        private float largeLeak;
        private SessionInfo sessionInfo;
        /// <summary>
        /// One running time-weighted accumulator per leak type, filled while the samples are walked
        /// and read by GetAverageValue.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> averageData;
        /// <summary>
        /// Every series built here goes into this dictionary. Add throws on a duplicate key, so
        /// each LeakType can be loaded only once per instance.
        /// </summary>
        private IDictionary<LeakType, ChartDataSeries> chartData;
        private bool disposed;
        TimeSpan totalDuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeakReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <param name="info">The session info.</param>
        public LeakReportLogic(TherapyDataReportLogic logic, SessionInfo info) : base(logic)
        {
            this.sessionInfo = info;
            // info must be a SessionInfoV6. Any other type makes this cast throw, and the same
            // cast is repeated wherever the start time is needed.
            totalDuration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).EndTime - ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime;
            // Runs the whole pipeline now, so the properties can be read straight after
            // construction.
            ProcessReportData();
        }

        public float AvgLeak
        {
            get { return avgLeak; }
        }

        /// <summary>
        /// Gets the total duration.
        /// </summary>
        /// <value>The total duration.</value>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        /// <value>The chart data.</value>
        public IDictionary<LeakType, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        /// <summary>
        /// Gets the max event value.
        /// </summary>
        /// <value>The max event value.</value>
        public float MaxEventValue
        {
            get { return maxEventValue; }
        }

        /// <summary>
        /// Gets the large leak in mins.
        /// </summary>
        /// <value>The largeLeak.</value>
        public float LargeLeak
        {
            get { return largeLeak; }
        }

        /// <summary>
        /// Gets the large leak percentage
        /// </summary>
        /// <value>The largeLeakPercent.</value>
        public double LargeLeakPercent
        {
            get { return largeLeakPercent; }
        }
        private void ProcessReportData()
        {
            averageData = new Dictionary<LeakType, TimeWeightedValue>();
            chartData = new Dictionary<LeakType, ChartDataSeries>();
            IDictionary<DateTime, List<RelativeTimeData>> session = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Leak samples for every session, keyed by session start time; only this session's
            // entry is used further down.
            session = RDL.Session.GetLeak();
            // Only one of the two leak types is loaded. If LeaksDisplayedInReport is neither, no
            // leak series exists and avgLeak stays 0.
            if (LeaksDisplayedInReport == LeakDisplayed.TotalLeak)
            {
                LoadLeakData(LeakType.Leak, session);
                avgLeak = GetAverageValue(LeakType.Leak);
            }
            if (LeaksDisplayedInReport == LeakDisplayed.UnintentionalLeak)
            {
                LoadLeakData(LeakType.UnintendedLeak, session);
                avgLeak = GetAverageValue(LeakType.UnintendedLeak);                
            }
            // Must come after the leak series, because the band points take their Y from the final
            // maxEventValue.
            DrawBandWithoutLargeLeak(LeakType.BandWithoutLL);
            // Large leak flags are loaded last for the same reason: their markers are also drawn
            // at maxEventValue.
            LoadLeakData(LeakType.LargeLeak, RDL.Session.GetLargeLeakFlags());    
            float largeleaktime_percentage;
            // When the session has no positive duration, both large leak figures keep their
            // default of 0.
            if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).Duration.TotalSeconds > 0)
            {
                if (RDL.Session.GetTrendTimeInLargeLeak().TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime, out largeleaktime_percentage))
                {
                    // The trend value is divided by 60 before it is stored; for example, 1800
                    // becomes 30.
                    largeLeak = largeleaktime_percentage / 60;
                }
                // The same local is reused here. Now it holds the percentage, which is stored
                // unchanged.
                if (RDL.Session.GetLargeLeakPercentage().TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime, out largeleaktime_percentage))
                {
                    largeLeakPercent = largeleaktime_percentage;
                }
            }
        }
        /// <summary>
        /// Gets the average value for Leak type.
        /// </summary>
        /// <param name="leak">The leak.</param>
        /// <returns>System.Single.</returns>
        private float GetAverageValue(LeakType leak)
        {
            float value = 0;
            TimeWeightedValue data;
            // A type with no accumulator (no session entry, or every sample -1) gives an average
            // of 0.
            if (!averageData.TryGetValue(leak, out data)) data = null;
            if (data != null) value = data.GetRoundedAverageValue(1);
            // Clamps a negative average to 0, so the report never shows a leak below zero.
            if (value< 0) value = 0;
            return value;
        }
        /// <summary>
        /// Loads the leak data.
        /// </summary>
        /// <param name="leak">The leak.</param>
        /// <param name="leakData">The leak data.</param>
        private void LoadLeakData(LeakType leak, IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {
            ChartDataSeries chartData = new ChartDataSeries();
            List<RelativeTimeData> relativeTimeData;
            // A session with no samples still gets an empty float series, so ChartData holds a key
            // for every type that was loaded.
            if (!leakData.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
            {
                chartData = new ChartDataSeries();
                chartData.X.DataType = typeof(float);
                chartData.Y.DataType = typeof(float);
                this.chartData.Add(leak, chartData);
            }
            else
            {
                switch (leak)
                {
                    case LeakType.Leak:
                        chartData = LoadLeakDataPoints(leak, relativeTimeData);
                        break;
                    case LeakType.UnintendedLeak:
                        List<RelativeTimeData> pressureData;
                        // The IPAP lookup result is not checked, so pressureData may be null when
                        // the session has no pressure entry.
                        RDL.Session.GetIpapPressure().TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime, out pressureData);
                        chartData = LoadUnintentionalLeakDataPoints(LeakType.UnintendedLeak, relativeTimeData, pressureData);
                        break;
                    case LeakType.LargeLeak:
                        chartData = LoadLargeLeakDataPoints(leak, relativeTimeData);
                        break;
                }
                // Registers the series built by the matching loader. A LeakType not in the switch
                // would store an empty series.
                this.chartData.Add(leak, chartData);
            }

            // Rounds the ceiling one more step for total leak only. After LoadLeakDataPoints it is
            // 150 or a multiple of 50, so 150 becomes 200 and 200 becomes 250; a session with no
            // samples also goes from 150 to 200.
            if (leak == LeakType.Leak)
            {
                if (maxEventValue >= 150)
                {
                    maxEventValue = maxEventValue + 50 - maxEventValue % 50;
                }
                else
                {
                    maxEventValue = 150;
                }
            }
        }

        /// <summary>
        /// Loads the large leak data points.
        /// </summary>
        /// <param name="leak">The leak.</param>
        /// <param name="relativeTimeData">The relative time data.</param>
        /// <returns></returns>
        private ChartDataSeries LoadLargeLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartData = new ChartDataSeries();
            chartData.X.DataType = typeof(float);
            chartData.Y.DataType = typeof(float);
            // Each marker is placed this many minutes before the flag's time.
            double thresholdValueInSecs = 2;
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                double initValInSecs;
                // Flags at time zero or earlier produce no marker.
                if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                {
                    // X in hours, 2 minutes before the flag; for example, a flag at 90 minutes
                    // starts at 88/60 ≈ 1.467.
                    initValInSecs = (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes - thresholdValueInSecs) / 60;
                    // The start always lies 2/60 below the limit, and one step of 1 passes it, so
                    // this loop adds exactly one point per flag.
                    while (initValInSecs < ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60)
                    {
                        chartData.X.Add(initValInSecs);
                        chartData.Y.Add(maxEventValue);
                        initValInSecs = initValInSecs + 1;
                    }
                }
            }

            return chartData;
        }

        /// <summary>
        /// Loads the leak data points.
        /// </summary>
        /// <param name="leak">The leak.</param>
        /// <param name="relativeTimeData">The relative time data.</param>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartData = new ChartDataSeries();
            chartData.X.DataType = typeof(float);
            chartData.Y.DataType = typeof(float);
            // Cursor in session time that marks where the plotted line has reached; it moves
            // forward by each sample's Duration.
            TimeSpan prevTime;
            prevTime = new TimeSpan();
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Samples of -1 are neither plotted nor averaged, but the cursor still moves
                    // over their duration.
                    if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                    {
                        // A gap before this sample is drawn as a flat segment at -1 from the
                        // cursor to the sample start. Example: cursor at 4 minutes and sample at 6
                        // minutes give points (4/60, -1) and (6/60, -1).
                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > prevTime)
                        {
                            chartData.X.Add(prevTime.TotalMinutes / 60);
                            chartData.Y.Add(-1f);
                            chartData.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                            chartData.Y.Add(-1f);
                            prevTime = ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        // A sample that overlaps the cursor pulls it back to the sample start.
                        // After these two checks the cursor always equals the sample start.
                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime < prevTime)
                        {
                            prevTime = ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime == prevTime)
                        {
                            // Each sample becomes a flat step from its start to its end at its
                            // value; a sample starting at 10 minutes, lasting 2 minutes, with
                            // value 40 gives (10/60, 40) and (12/60, 40).
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                            {
                                chartData.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                chartData.Y.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                chartData.X.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60);
                                chartData.Y.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                            else
                            {
                                // A start at or below zero is drawn from x = 0 instead.
                                chartData.X.Add(0);
                                chartData.Y.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                float temparr = (float)(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60;
                                chartData.X.Add(temparr);
                                chartData.Y.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                        }

                        // Tracks the highest total leak value, which feeds the ceiling rounding
                        // below.
                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > maxEventValue)
                        {
                            maxEventValue = ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                        }

                        TimeWeightedValue data;
                        // Creates the accumulator for this leak type on its first valid sample.
                        if (!averageData.TryGetValue(leak, out data))
                            data = null;
                        if (data == null)
                        {
                            data = new TimeWeightedValue();
                            averageData.Add(leak, data);
                        }

                        // Each value is weighted by its duration, so long samples count more in
                        // the average.
                        if (data != null) data.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration, ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                    }
                    prevTime = prevTime + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }
                // Rounds the ceiling up to the next multiple of 50 above it: 187 becomes 200 and
                // 200 becomes 250. A maximum of 150 or below resets it to 150. An empty list
                // leaves it unchanged.
                if (maxEventValue > 150)
                {
                    maxEventValue = maxEventValue + 50 - maxEventValue % 50;
                }
                else
                {
                    maxEventValue = 150;
                }
            }

            return chartData;
        }

        /// <summary>
        /// Loads the unintentional leak data points.
        /// </summary>
        /// <param name="leak">The leak.</param>
        /// <param name="relativeTimeData">The relative time data.</param>
        /// <param name="relativeTimePressueData">The relative time pressue data.</param>
        private ChartDataSeries LoadUnintentionalLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativeTimePressueData)
        {
            ChartDataSeries chartData = new ChartDataSeries();
            chartData.X.DataType = typeof(float);
            chartData.Y.DataType = typeof(float);
            // Both values are refreshed for every sample, because the cursor check below always
            // matches.
            float pressureAtCurrentTime = 0;
            float intendedLeakAtCurrentPressure = 0;
            TimeSpan prevTime;
            prevTime = new TimeSpan();
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Uses the same cursor walk as LoadLeakDataPoints: -1 samples are skipped,
                    // gaps are plotted at -1, and overlaps pull the cursor back.
                    if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value != -1.0)
                    {
                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > prevTime)
                        {
                            chartData.X.Add(prevTime.TotalMinutes / 60);
                            chartData.Y.Add(-1f);
                            chartData.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                            chartData.Y.Add(-1f);
                            prevTime = ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime < prevTime)
                        {
                            prevTime = ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime == prevTime)
                        {
                            // The IPAP pressure over this sample's span gives the intended leak
                            // expected at that pressure.
                            pressureAtCurrentTime = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativeTimePressueData, ((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime, ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration);
                            intendedLeakAtCurrentPressure = TherapyDataHelper.GetIntendedLeakAtPressure(pressureAtCurrentTime);
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                            {
                                chartData.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                // Plots the leak above the intended amount, floored at 0; for
                                // example, a sample of 45 with an intended 30 plots 15, and a
                                // sample of 20 plots 0. This loader never changes maxEventValue.
                                chartData.Y.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure) < 0 ? 0 : (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure));
                                chartData.X.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60);
                                chartData.Y.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure) < 0 ? 0 : (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure));
                            }
                            else
                            {
                                chartData.X.Add(0);
                                chartData.Y.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure) < 0 ? 0 : (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure));
                                float temparr = (float)(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60;
                                chartData.X.Add(temparr);
                                chartData.Y.Add((((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure) < 0 ? 0 : (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure));
                            }
                        }

                        TimeWeightedValue data;
                        if (!averageData.TryGetValue(leak, out data))
                            data = null;
                        if (data == null)
                        {
                            data = new TimeWeightedValue();
                            averageData.Add(leak, data);
                        }

                        // The average uses the same floored difference that is plotted, not the
                        // raw leak.
                        if (data != null) data.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration, ((((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure) < 0 ? 0 : (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value - intendedLeakAtCurrentPressure)));
                    }
                    prevTime = prevTime + ((V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }

            }

            return chartData;
        }

        /// <summary>
        /// Draws the band for the connector periods, adding a point every 20 seconds.
        /// </summary>
        /// <param name="leak">The leak.</param>
        private void DrawBandWithoutLargeLeak(LeakType leak)
        {
            ChartDataSeries chartData = new ChartDataSeries();
            chartData = new ChartDataSeries();
            chartData.X.DataType = typeof(float);
            chartData.Y.DataType = typeof(float);
            List<RelativeTimeData> leakDataList;
            IDictionary<DateTime, List<RelativeTimeData>> connectorData = new Dictionary<DateTime, List<RelativeTimeData>>();
            connectorData = RDL.Session.GetConnectors();
            // No connector entry, or an empty list, still registers an empty band series.
            if (connectorData.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)this.sessionInfo).StartTime, out leakDataList)
                && leakDataList.Count > 0)
            {

                for (int i = 0; i < leakDataList.Count; i++)
                {
                    double initVal;
                    // Fills each connector period with points every 20 seconds (20/60 of a
                    // minute), converted to hours, all at the current ceiling. A period at 30
                    // minutes lasting 1 minute gives points near x = 0.5 hours.
                    if (((V3.RelativeTimeDataV3)leakDataList[i]).RelativeTime.TotalMinutes > 0)
                    {
                        
                        for (initVal = ((V3.RelativeTimeDataV3)leakDataList[i]).RelativeTime.TotalMinutes; initVal < (((V3.RelativeTimeDataV3)leakDataList[i]).RelativeTime.TotalMinutes + ((V3.RelativeTimeDataV3)leakDataList[i]).Duration.TotalMinutes); initVal = initVal + 20.0 / 60.0)
                        {
                            chartData.X.Add(initVal / 60);
                            chartData.Y.Add(maxEventValue);                           
                        }
                    }
                    else
                    {
                        // A period starting exactly at zero is filled from 0. Negative start times
                        // add no points.
                        if (((V3.RelativeTimeDataV3)leakDataList[i]).RelativeTime.TotalMinutes == 0)
                        {
                            for (initVal = 0; initVal < ((V3.RelativeTimeDataV3)leakDataList[i]).Duration.TotalMinutes; initVal = initVal + 20.0 / 60.0)
                            {
                                chartData.X.Add(initVal / 60);
                                chartData.Y.Add(maxEventValue);
                            }
                        }
                    }
                }
            }
            this.chartData.Add(leak, chartData);
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing.
            if (!this.disposed)
            {
                try
                {
                    // Managed state is cleared only on an explicit Dispose, not from a finalizer.
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

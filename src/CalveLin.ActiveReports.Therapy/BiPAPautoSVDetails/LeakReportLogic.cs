/*
 * Turns one session's leak samples into chart series and summary figures for a report. The
 * constructor runs ProcessReportData, which picks the total-leak or unintended-leak samples by the
 * LeaksDisplayedInReport setting, then loads the large-leak flags. LoadLeakData looks up each
 * sample list by the session start time and hands it to one of three point builders; results land
 * in the shared chartData and averageData dictionaries. The displayed leak type must be loaded
 * before the large-leak flags, because the flag markers are drawn at the maxEventValue that leak
 * loading raises and rounds. Callers read the results through the properties once construction is
 * done.
 */
using System;
using System.Collections.Generic;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Utilities;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V4;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails;
using C1.Win.C1Chart;
using System.Collections;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    /// All results are computed once in the constructor; the properties only return stored values.
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Time-weighted average of whichever leak type is displayed, rounded by GetAverageValue
        /// and never negative.
        /// </summary>
        private float avgLeak;
        private float largeLeakPercent;
        private float largeLeak;
        private SessionInfo sessionInfo;
        /// <summary>
        /// One TimeWeightedValue per leak type, fed with each valid sample's duration and plotted
        /// value while its points are built.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> averageData;
        /// <summary>
        /// One series per loaded leak type; adding the same type twice would make Dictionary.Add
        /// throw, so each type is loaded once per instance.
        /// </summary>
        private IDictionary<LeakType, ChartDataSeries> chartData;
        /// <summary>
        /// Y value the large-leak markers are drawn at. It starts at 150 and only the total-leak
        /// path raises and rounds it.
        /// </summary>
        private float maxEventValue = 150f;
        /// <summary>
        /// Guards Dispose so a second call does nothing.
        /// </summary>
        private bool disposed = false;
        private TimeSpan totalDuration;

        /// <summary>
        /// Constructor to initialize the logic with required values
        /// </summary>
        /// <param name="logic"></param>
        public LeakReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            this.sessionInfo = info;
            // info must be a SessionInfoV6, or this cast throws InvalidCastException; the same
            // cast is repeated wherever the start time is read.
            this.totalDuration = ((SessionInfoV6)sessionInfo).EndTime - ((SessionInfoV6)sessionInfo).StartTime;
            
            // Must run after sessionInfo is set, because every lookup below is keyed by its
            // StartTime.
            ProcessReportData();
        }

        /// <summary>
        /// property to get AvgLeak
        /// </summary>
        public float AvgLeak
        {
            get { return avgLeak; }
        }

        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// property to get chart data
        /// </summary>
        public IDictionary<LeakType, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }
        public float MaxEventValue
        {
            get { return maxEventValue; }
        }

        public float LargeLeak
        {
            get { return largeLeak; }
        }

        /// <summary>
        /// property to get Large leak percentage
        /// </summary>
        public double LargeLeakPercent
        {
           // The stored float is widened to double here.
           get { return largeLeakPercent; }
        }

        /// <summary>
        /// Method used to load chart data points
        /// </summary>
        /// <param name="leakData"></param>
        private void LoadLeakData(LeakType leak, IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {
            // Each branch below replaces this instance before it is stored.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            List<RelativeTimeData> relativetimeData;
            // Sample lists are keyed by session start time. With no entry, an empty float-typed
            // series is still stored so that chartData holds a series for every loaded type.
            if (!leakData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativetimeData))
            {
                chartDataSeries = new ChartDataSeries();
                chartDataSeries.X.DataType = typeof(float);
                chartDataSeries.Y.DataType = typeof(float);
                chartData.Add(leak, chartDataSeries);
            }
            else
            {
                List<RelativeTimeData> ipapPressureData;
                switch (leak)
                {
                    case LeakType.Leak:
                        chartDataSeries = LoadLeakDataPoints(leak, relativetimeData);
                        break;
                    case LeakType.UnintendedLeak:
                        // If no IPAP entry exists, TryGetValue leaves ipapPressureData null, and
                        // that null is passed on as is.
                        RDL.Session.GetIpapPressure().TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out ipapPressureData);
                        chartDataSeries = LoadUnintentionalLeakDataPoints(LeakType.UnintendedLeak, relativetimeData, ipapPressureData);
                        break;
                    case LeakType.LargeLeak:
                        chartDataSeries = LoadLargeLeakDataPoints(leak, relativetimeData);
                        break;
                }

                // Stored under the requested leak type, even for UnintendedLeak, whose builder is
                // always given LeakType.UnintendedLeak.
                chartData.Add(leak, chartDataSeries);
            }
            // This is a second rounding after LoadLeakDataPoints. A peak of 163 becomes 200 there
            // and 250 here, a peak at or below 150 ends at 200, and a missing sample list turns
            // the initial 150 into 200.
            if (leak == LeakType.Leak)
            {
                if (maxEventValue >= 150f)
                {
                    maxEventValue = maxEventValue +50f - (maxEventValue % 50f);
                }
                else
                {
                    maxEventValue = 150f;
                }
                
            }
        }

        private ChartDataSeries LoadLargeLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // Read once; it must already hold the leak-path result, which is why ProcessReportData
            // loads the large-leak flags last.
            float maxeventVal = maxEventValue;
            for (int pointCount = 0; pointCount < relativeTimeData.Count; pointCount++)
            {
                // Only positive flag values produce a marker; zero and negative entries are
                // skipped.
                if (((RelativeTimeDataV3)relativeTimeData[pointCount]).Value > 0)
                {
                    // X is the sample start in hours; for example, 90 minutes gives 1.5.
                    chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes / 60);
                    chartDataSeries.Y.Add(maxeventVal);
                }
            }
            return chartDataSeries;
        }

        /// <summary>
        /// Same stepping as LoadLeakDataPoints, but each plotted value is the measured leak minus
        /// the intended leak at the sample's IPAP pressure, floored at zero. This builder does not
        /// change maxEventValue.
        /// </summary>
        private ChartDataSeries LoadUnintentionalLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativeTimePressueData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // The pressure and intended leak are recomputed for each valid sample; the initial
            // zeros are only defaults.
            float ipapPressure = 0f;
            float intendedLeak = 0f;
            TimeSpan relativeTime = new TimeSpan();

            // An empty list returns a series with no points.
            if (relativeTimeData.Count > 0)
            {
                for (int pointCount = 0; pointCount < relativeTimeData.Count; pointCount++)
                {
                    // Samples equal to -1 produce no points and are not averaged, yet the cursor
                    // still advances past them at the end of the loop.
                    if (((RelativeTimeDataV3)relativeTimeData[pointCount]).Value != -1)
                    {
                        // relativeTime is a cursor at the end of the previous sample. A later
                        // start leaves a gap, which is drawn as two points at Y = -1 from the
                        // cursor to the sample start.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime > relativeTime)
                        {
                            chartDataSeries.X.Add(relativeTime.TotalMinutes / 60.0f);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes / 60.0f);
                            chartDataSeries.Y.Add(-1f);
                            relativeTime = ((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime;

                        }
                        // An overlapping sample pulls the cursor back to its own start.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime < relativeTime)
                        {
                            relativeTime = ((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime;
                        }
                        // After the two adjustments above, this always holds for a valid sample.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime == relativeTime)
                        {
                            // The pressure is looked up over the sample's own start and duration.
                            ipapPressure = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativeTimePressueData, ((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime, ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration);
                            intendedLeak = TherapyDataHelper.GetIntendedLeakAtPressure(ipapPressure);

                            if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes > 0)
                            {
                                chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes / 60.0f);
                                // Two points with equal Y draw a flat step across the sample. For
                                // example, a leak of 45 with an intended leak of 28 plots 17, and
                                // a leak of 20 plots 0.
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak < 0.0f ? 0.0f : ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak);
                                chartDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration.TotalMinutes) / 60.0f);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak < 0.0f ? 0.0f : ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak);
                            }
                            else
                            {
                                // A start of zero or less is plotted at X = 0, while the end point
                                // still uses start plus duration.
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak < 0.0f ? 0.0f : ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak);
                                float xValue = (float) (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration.TotalMinutes) / 60.0f; 
                                chartDataSeries.X.Add(xValue);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak < 0.0f ? 0.0f : ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak);
                            }

                        }
                        TimeWeightedValue timeWeightedAverageData;
                        if (!averageData.TryGetValue(leak, out timeWeightedAverageData))
                        {
                            timeWeightedAverageData = null;
                        }
                        if (timeWeightedAverageData == null)
                        {
                            timeWeightedAverageData = new TimeWeightedValue();
                            averageData.Add(leak, timeWeightedAverageData);
                        }
                        if (timeWeightedAverageData != null)
                        {
                            // Get-or-create the accumulator for this type, then weight the floored
                            // value by the sample duration, so the average matches what is
                            // plotted.
                            timeWeightedAverageData.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration, ((((((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak) < 0.0f) ? 0.0f : ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value - intendedLeak)));
                        }
                    }
                    // Advancing by every sample's duration, including invalid ones, means an
                    // invalid span creates no -1 gap before the next valid sample.
                    relativeTime += ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration;
                }
            }
            return chartDataSeries;
        }

        /// <summary>
        /// Builds a step series of total leak in hours and also raises maxEventValue to the highest
        /// valid sample. For example, 30 at 0 minutes for 2 minutes, then 40 at 4 minutes for 2
        /// minutes, gives (0,30), (0.033,30), gap points (0.033,-1) and (0.067,-1), then
        /// (0.067,40), (0.1,40).
        /// </summary>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // The cursor starts at session time zero, so data that begins late gets a leading gap
            // drawn at -1.
            TimeSpan relativeTime = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
                for (int pointCount = 0; pointCount < relativeTimeData.Count; pointCount++)
                {
                    // Only samples other than -1 are plotted, averaged or compared against the
                    // maximum.
                    if (((RelativeTimeDataV3)relativeTimeData[pointCount]).Value != -1)
                    {
                        // A start later than the cursor means a gap; it is drawn at -1 from the
                        // cursor to the sample start.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime > relativeTime)
                        {
                            chartDataSeries.X.Add(relativeTime.TotalMinutes / 60.0f);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes / 60.0f);
                            chartDataSeries.Y.Add(-1f);
                            relativeTime = ((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime;

                        }
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime < relativeTime)
                        {
                            relativeTime = ((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime;
                        }
                        // Always true here, because the branches above have moved the cursor to
                        // this sample's start.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime == relativeTime)
                        {
                            // Points before or at time zero are pinned to X = 0, while the end
                            // point still uses start plus duration.
                            if (((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes > 0)
                            {
                                chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes / 60.0f);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value);
                                chartDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration.TotalMinutes) / 60.0f);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value);
                            }
                            else
                            {
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value);
                                float xValue = (float)(((RelativeTimeDataV3)relativeTimeData[pointCount]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration.TotalMinutes) / 60.0f;
                                chartDataSeries.X.Add(xValue);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Value);
                            }

                        }

                        // The raw maximum is kept here and rounded once after the loop.
                        if (((RelativeTimeDataV3)relativeTimeData[pointCount]).Value > maxEventValue)
                        {
                            maxEventValue = ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value;
                        }
                        //Add the relativetime data to time weighted average containers for cacluating the overall value
                        TimeWeightedValue timeWeightedAverageData;
                        // Get-or-create the per-type accumulator, then weight the value by the
                        // sample's duration.
                        if (!averageData.TryGetValue(leak, out timeWeightedAverageData))
                        {
                            timeWeightedAverageData = null;
                        }
                        if (timeWeightedAverageData == null)
                        {
                            timeWeightedAverageData = new TimeWeightedValue();
                            averageData.Add(leak, timeWeightedAverageData);
                        }
                        if (timeWeightedAverageData != null)
                        {
                            timeWeightedAverageData.Add(((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration, ((RelativeTimeDataV3)relativeTimeData[pointCount]).Value);
                        }
                    }
                    // The cursor advances even for -1 samples, so their span does not count as a
                    // gap.
                    relativeTime += ((RelativeTimeDataV3)relativeTimeData[pointCount]).Duration;
                }
                // This rounds up to the next multiple of 50 above the peak; for example, 163
                // becomes 163 + 50 - 13 = 200, and an exact 200 becomes 250. A peak of 150 or less
                // gives 150. The step is skipped for an empty list.
                if (maxEventValue > 150f)
                {
                    maxEventValue = maxEventValue + 50f - (maxEventValue % 50f);
                }
                else
                {
                    maxEventValue = 150f;
                }
            }
            return chartDataSeries;
        }

        /// <summary>
        /// Method used to get average value and display it in report
        /// </summary>
        /// <param name="leak"></param>
        /// <returns></returns>
        private float GetAverageValue(LeakType leak)
        {
            // Stays 0 when the type has no accumulator, which happens when no valid samples were
            // loaded for it.
            float averageValue = 0.0f;

            TimeWeightedValue timeWeightedAverageData;
            if (!averageData.TryGetValue(leak, out timeWeightedAverageData))
            {
                timeWeightedAverageData = null;
            }
            if (timeWeightedAverageData != null)
            {

                // The value comes from TimeWeightedValue.GetRoundedAverageValue with argument 1.
                averageValue = (timeWeightedAverageData.GetRoundedAverageValue(1));
            }
            // A negative average is reported as zero.
            if (averageValue < 0.0f)
            {
                averageValue = 0.0f;
            }

            return averageValue;
        }


        /// <summary>
        /// Common method to process report data from repsective data dictionaries
        /// </summary>
        private void ProcessReportData()
        {
            // Fresh dictionaries for each run; LoadLeakData adds into them.
            averageData = new Dictionary<LeakType, TimeWeightedValue>();
            chartData = new Dictionary<LeakType, ChartDataSeries>();

            IDictionary<DateTime, List<RelativeTimeData>> leak = new Dictionary<DateTime, List<RelativeTimeData>>();

            leak = RDL.Session.GetLeak();

            // Only one of the two leak types is loaded. If the setting matches neither value,
            // avgLeak stays 0 and chartData gets no leak series.
            if (this.LeaksDisplayedInReport == LeakDisplayed.Leak)
            {
                LoadLeakData(LeakType.Leak, leak);
                avgLeak = GetAverageValue(LeakType.Leak);
            }
            else if (this.LeaksDisplayedInReport == LeakDisplayed.UnintendedLeak)
            {
                LoadLeakData(LeakType.UnintendedLeak, leak);
                avgLeak = GetAverageValue(LeakType.UnintendedLeak);
            }

            // Must follow the leak branch, because the markers take the maxEventValue set there.
            LoadLeakData(LeakType.LargeLeak, RDL.Session.GetLargeLeakFlags());
            float largeLeakTime = 0.0f;
            // With a zero or negative session duration, both large-leak figures keep their default
            // of 0.
            if (((SessionInfoV6)this.sessionInfo).Duration.TotalSeconds > 0)
            {

                if (RDL.Session.GetTrendTimeInLargeLeak().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out largeLeakTime))
                {
                    // The stored time-in-large-leak value is divided by 60.
                    this.largeLeak = largeLeakTime / 60.0f;
                }
                if (RDL.Session.GetLargeLeakPercentage().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out largeLeakTime))
                {
                    // The percentage is copied without scaling; if no entry exists,
                    // largeLeakPercent keeps its previous value.
                    this.largeLeakPercent = (largeLeakTime);
                }
            }
                
        }

        /// <summary>
        /// Standard dispose pattern: managed state is released only when disposing is true. The
        /// base call runs in the finally block, so it still happens if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            // Clear the contents in the dictionary before disposing it
                            chartData.Clear();
                            // Setting the field to null makes ChartData return null after
                            // disposal.
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // Set before the base call so that a re-entrant or repeated Dispose returns at
                    // the guard.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.Utilities;
using System;
using System.Collections.Generic;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    /// Business logic for Tidal Volume report
    /// </summary>
    class TidalVolumeReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// This stays 0 when the session has no valid tidal volume data.
        /// </summary>
        private float avgTidalVolume;

        /// <summary>
        /// To temporarily cache the time weighted average values
        /// </summary>
        private IDictionary<TidalVolume, TimeWeightedValue> averageData;

        /// <summary>
        /// ChartData object that is going to be passed to the report for display.
        /// </summary>
        private IDictionary<TidalVolume, ChartDataSeries> chartData;

        /// <summary>
        /// Stores required session info which is required for different calculations in the report. 
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        /// Is disposed flag to dispose the graph data
        /// </summary>
        private bool disposed;

        /// <summary>
        /// total duration for the session
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// . Overloaded constructor to allow base business logic to be passed to this logic class. Normally we would expect a base logic object to get updation with respect 
        /// to report header specific information and then apply functionality custom to this particular logic class that is being instantiated.
        /// Process the raw data for reporting.
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object. Base Report logic class containing all the header specific information</param>
        /// <param name="info">Session info of the session being reported</param>
        public TidalVolumeReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            sessionInfo = info;
            // Both of these casts require the session to be SessionInfoV6; any other type throws
            // InvalidCastException here.
            totalDuration = ((SessionInfoV6)sessionInfo).EndTime - ((SessionInfoV6)sessionInfo).StartTime;
            ProcessReportData();
        }

        /// <summary>
        /// AvgTidalVolume Property
        /// </summary>
        public float AvgTidalVolume
        {
            get
            {
                return this.avgTidalVolume;
            }

        }

        /// <summary>
        /// Total Duration Property
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// ChartData Property
        /// </summary>
        public IDictionary<TidalVolume, ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        /// <summary>
        /// Process the raw data containers,so that it can be used in the report.
        /// 1)Get the formatted data for the plot
        /// </summary>
        private void ProcessReportData()
        {
            // Fresh dictionaries are needed because the later Add calls throw on a duplicate key.
            averageData = new Dictionary<TidalVolume, TimeWeightedValue>();
            chartData = new Dictionary<TidalVolume, ChartDataSeries>();

            IDictionary<DateTime, List<RelativeTimeData>> tidalVolumeData = new Dictionary<DateTime, List<RelativeTimeData>>();

            tidalVolumeData = RDL.Session.GetTidalVolume();
            

            this.LoadTidalVolumeData(TidalVolume.TVolume, tidalVolumeData);
            // This must run after LoadTidalVolumeData, because that call fills averageData.
            avgTidalVolume = this.GetAverageValue(TidalVolume.TVolume);

        }

        /// <summary>
        /// Returns average for the supplied tidal volume
        /// </summary>
        /// <param name="tidalVolume">Tidal volume for which average value need to be obtained.</param>
        /// <returns>An average value for the supplied tidal volume.</returns>
        private float GetAverageValue(TidalVolume tidalVolume)
        {
            float roundedAvgValue = 0F;
            TimeWeightedValue avgValue;

            // A missing key leaves the result at 0.
            if (!this.averageData.TryGetValue(tidalVolume, out avgValue))
            {
                avgValue = null;
            }

            if (avgValue != null)
            {
                roundedAvgValue = avgValue.GetRoundedAverageValue(1);
            }

            return roundedAvgValue;
        }

        /// <summary>
        /// loads core tv data
        /// </summary>
        /// <param name="tidalVolume">tidal volume data to be loaded</param>
        /// <param name="tidalVolumeData">tidal Volume Data</param>
        private void LoadTidalVolumeData(TidalVolume tidalVolume, IDictionary<DateTime, List<RelativeTimeData>> tidalVolumeData)
        {
            ChartDataSeries dataSeries;
            List<RelativeTimeData> relativeTimeData;
            // Data is looked up by the session start time. When no entry matches, an empty series
            // is still added, so ChartData always holds the key and the average stays 0.
            if (!tidalVolumeData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativeTimeData))
            {
                dataSeries = new ChartDataSeries();
                dataSeries.X.DataType = typeof(float);
                dataSeries.Y.DataType = typeof(float);

                chartData.Add(tidalVolume, dataSeries);
                return;
            }

            dataSeries = LoadTidalVolumeDataPoints(tidalVolume, relativeTimeData);
            this.chartData.Add(tidalVolume, dataSeries);
        }

        /// <summary>
        /// Loads tidal volume data points for report into ChartDataSeries.
        /// This is used to take account of gaps.
        /// </summary>
        /// <param name="relativeTimeData">Contains data for the tidal volume.</param>
        private ChartDataSeries LoadTidalVolumeDataPoints(TidalVolume tidalVolume, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries dataSeries = new ChartDataSeries();
            dataSeries.X.DataType = typeof(float);
            dataSeries.Y.DataType = typeof(float);

            TimeSpan previousPoint = new TimeSpan();
            
            // An empty list gives an empty series and adds nothing to the average.
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Entries with value -1 are left out of both the plot and the average.
                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                    {
                        // A gap is drawn when an entry starts later than the previous entry ended.
                        // Two points at Y = -1 span the gap. X is in hours (TotalMinutes / 60), so
                        // a previous end of 30 min and a start of 90 min give (0.5, -1) and (1.5,
                        // -1).
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > previousPoint)
                        {
                            dataSeries.X.Add(previousPoint.TotalMinutes / 60);
                            dataSeries.Y.Add((float)-1);
                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes) / 60);
                            dataSeries.Y.Add((float)-1);
                            previousPoint = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;

                        }

                        // An entry that overlaps the previous one pulls previousPoint back to its
                        // own start, so no gap is drawn.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime < previousPoint)
                        {
                            previousPoint = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        // Both branches above set previousPoint to this entry's start, so this
                        // check always holds and every valid entry is plotted.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime == previousPoint)
                        {
                            TimeSpan relativeTimeTemp = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                            // Each entry becomes a flat step from its start to its end at its
                            // value. For example, a start of 60 min, a duration of 30 min and a
                            // value of 500 give (1.0, 500) and (1.5, 500).
                            if (relativeTimeTemp.TotalMinutes > 0)
                            {
                                dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes) / 60);
                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                dataSeries.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes) + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60);
                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                            else
                            {
                                //to make 0 as first element for x axis
                                dataSeries.X.Add(0);
                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                TimeSpan relativeTime = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                float temp = (float)(relativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60;
                                dataSeries.X.Add(temp);
                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                        }

                        TimeWeightedValue timeWeightedAvgData;
                        // The average accumulator is created on the first valid entry. If every
                        // value is -1, averageData has no key and the average stays 0.
                        if (!this.averageData.TryGetValue(tidalVolume, out timeWeightedAvgData))
                        {
                            timeWeightedAvgData = null;
                        }

                        //initialize if not present
                        if (timeWeightedAvgData == null)
                        {
                            timeWeightedAvgData = new TimeWeightedValue();
                            this.averageData.Add(tidalVolume, timeWeightedAvgData);
                        }

                        if (timeWeightedAvgData != null)
                        {
                            // Each value is weighted by its duration, so longer entries count more
                            // in the average.
                            timeWeightedAvgData.Add(((RelativeTimeDataV3)relativeTimeData[i]).Duration, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                        }
                    }

                    // This runs for skipped -1 entries too, so the next entry's expected start
                    // moves past their span and no gap marker covers it.
                    previousPoint = previousPoint + ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }
            }

            return dataSeries;
        }



        /// <summary>
        ///   two stage disposal:
        /// a. encapsulating resource release functionality
        /// b. avoiding finalizer(at times finalizer won’t be executed,since finalizer will be executed at GC's will)
        /// c. invoking dispose logic when object disposed
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first one.
            if (!this.disposed)
            {
                try
                {
                    // dispose all custom disposal logics
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            // ChartData returns null after disposal.
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // The finally block marks the object disposed and runs base disposal even if
                    // clearing the chart data throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

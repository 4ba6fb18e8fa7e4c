#region

using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PSTD.V3;

#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    ///     Provides logic for Breaths chart
    /// </summary>
    internal class BreathsReportLogic : TherapyDataReportLogic
    {
        #region Private Members

        /// <summary>
        ///     Session Information
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        ///     Average breaths per minute
        /// </summary>
        private float avgBreathsPerMinute;

        /// <summary>
        ///     Backup rate setting
        /// </summary>
        private float currentBackupRateSetting;

        /// <summary>
        ///     Disposed flag
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     Average data
        /// </summary>
        private IDictionary<BreathsType, TimeWeightedValue> averageData;

        /// <summary>
        ///     Chart data
        /// </summary>
        private IDictionary<BreathsType, ChartDataSeries> chartData;

        /// <summary>
        /// Contains the total duration of the session
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// Therapy data report logic instance
        /// </summary>
        private TherapyDataReportLogic reportLogic;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes new instance of <see cref="BreathsReportLogic" />
        /// </summary>
        /// <param name="logic">
        ///     <see cref="TherapyDataReportLogic" /> instance
        /// </param>
        /// <param name="info">
        /// <see cref="SessionInfo" /> instance
        /// </param>
        public BreathsReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            this.sessionInfo = info;
            // The session info must be a SessionInfoV6, otherwise these casts throw
            // InvalidCastException. Fields are set before ProcessReportData, because it reads both
            // sessionInfo and reportLogic.
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            this.reportLogic = logic;
            ProcessReportData();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the average Breaths per minute
        /// </summary>
        public float AvgBreathsPerMinute
        {
            get { return avgBreathsPerMinute; }
        }

        /// <summary>
        ///     Gets the current back up rate setting
        /// </summary>
        public int CurrentBackUpRateSetting
        {
            // The cast truncates, e.g. 12.7 becomes 12.
            get { return (int)currentBackupRateSetting; }
        }

        /// <summary>
        /// Gets the total duration of the session
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return totalDuration;
            }
        }

        /// <summary>
        ///     Gets the chart data
        /// </summary>
        public IDictionary<BreathsType, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }
        #endregion

        #region Report Data Methods

        #region Public

        #region Protected

        /// <summary>
        ///     Dispose the report logic instance
        /// </summary>
        /// <param name="disposing">
        ///     true if called explicitly otherwise false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            // After disposal ChartData returns null.
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    // Runs even if clearing throws, so the object is marked disposed and the base
                    // class is always disposed. Later calls do nothing.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #endregion

        #region Private

        #region Report Data Methods
        /// <summary>
        ///     Processes report data
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<BreathsType, TimeWeightedValue>();
            chartData = new Dictionary<BreathsType, ChartDataSeries>();
            IDictionary<DateTime, List<RelativeTimeData>> breathRate = new Dictionary<DateTime, List<RelativeTimeData>>();
            
            breathRate = RDL.Session.GetBreathRate();

            this.LoadBreathsData(BreathsType.BreathPerMinute, breathRate);
            // This must run after LoadBreathsData, since averageData is only filled while the
            // points are loaded.
            avgBreathsPerMinute = GetAverageValue(BreathsType.BreathPerMinute);
            // With BiPAP autoSV advanced data, the backup rate comes from the trend breath rate
            // setting. Otherwise it comes from the breath rate setting. Both are looked up by
            // session start time.
            if (reportLogic.HasBiPapAutoSVAdvancedData)
            {
                currentBackupRateSetting = GetAverageValue(RDL.Session.GetTrendBreathRateSetting(), ((SessionInfoV6)sessionInfo).StartTime);   
            }
            else
            {
                currentBackupRateSetting = GetAverageValue(RDL.Session.GetBreathRateSetting(), ((SessionInfoV6)sessionInfo).StartTime);  
            }
        }

        /// <summary>
        /// Gets the average value calculates from the trend data
        /// </summary>
        /// <param name="averagePressureValues">Dictionary containing the average value</param>
        /// <param name="sessionStartTime">Session start time</param>
        /// <returns>Average value calculated from the trend data</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averagePressureValues, DateTime sessionStartTime) 
        {
            float avgValue = 0;            
            float averageValue;
            // Returns 0 when the dictionary has no entry for the session start time.
            if (averagePressureValues.TryGetValue(sessionStartTime, out averageValue))
            {
                avgValue = averageValue;
            }

            return avgValue;
        }
        
        /// <summary>
        /// Gets the average value calculates from the trend data
        /// </summary>
        /// <param name="averageData">Dictionary containing the average value</param>
        /// <param name="sessionStartTime">Session start time</param>
        /// <returns>Average value calculated from the trend data</returns>
        private float GetAverageValue(IDictionary<DateTime, List<RelativeTimeData>> averageData, DateTime sessionStartTime)
        {
            float avgValue = 0.0f;
            List<RelativeTimeData> rtd;
            if (averageData.TryGetValue(sessionStartTime, out rtd) && rtd.Count > 0)
            {
                // Only the first record for the session start time is used. Returns 0 when there
                // is no entry or the list is empty.
                avgValue = ((RelativeTimeDataV3)rtd[0]).Value;
            }

            return avgValue;
        }

        /// <summary>
        ///     Gets average value
        /// </summary>
        /// <param name="breathsType">
        ///     <see cref="BreathsType" />
        /// </param>
        /// <returns>
        ///     Average value for breaths type
        /// </returns>
        private float GetAverageValue(BreathsType breathsType)
        {
            float avgValue = 0;
            TimeWeightedValue timeWeightedValue;
            if (!this.averageData.TryGetValue(breathsType, out timeWeightedValue))
            {
                timeWeightedValue = null;
            }

            if (timeWeightedValue != null)
            {
                // Rounded to one decimal place. The result is 0 when no valid breath data was
                // loaded.
                avgValue = timeWeightedValue.GetRoundedAverageValue(1);
            }

            return avgValue;
        }

        /// <summary>
        ///     Loads breaths data
        /// </summary>
        /// <param name="breathType">
        ///     Breath type
        /// </param>
        /// <param name="breathData">
        ///     Breath data
        /// </param>
        private void LoadBreathsData(BreathsType breathType, IDictionary<DateTime, List<RelativeTimeData>> breathData)
        {
            ChartDataSeries chartDataSeries;

            List<RelativeTimeData> rtd;
            //check whether the data exists for the session start time
            // if not create an empty series            
            if (!breathData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out rtd))
            {
                chartDataSeries = new ChartDataSeries
                {
                    X = { DataType = typeof(float) },
                    Y = { DataType = typeof(float) }
                };
                this.chartData.Add(breathType, chartDataSeries);
                return;
            }

            //load the breath rate into chart object
            chartDataSeries = this.LoadTidalVolumeDataPoints(breathType, rtd);

            // Dictionary.Add throws on a duplicate key, so each breath type may be loaded only
            // once.
            this.chartData.Add(breathType, chartDataSeries);
        }

        /// <summary>
        ///     Loads tidal volume data into a chart object
        /// </summary>
        /// <param name="breathType">
        ///     Breath type
        /// </param>
        /// <param name="relativeTimeData">
        ///     Relative time data
        /// </param>
        /// <returns>
        ///     Loaded chart object
        /// </returns>
        private ChartDataSeries LoadTidalVolumeDataPoints(BreathsType breathType, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries
            {
                X = { DataType = typeof(float) },
                Y = { DataType = typeof(float) }
            };

            TimeSpan currentRelativeTime = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
                for (int index = 0; index < relativeTimeData.Count; index++)
                {
                    // -1 marks 'no data'. Such records add no chart points and no weight to the
                    // average.
                    if (((RelativeTimeDataV3)relativeTimeData[index]).Value != -1f)
                    {
                        // A record that starts after the cursor leaves a gap. Two points at Y = -1
                        // span it from the cursor to the record's start, so the chart shows 'no
                        // data' there and does not join the neighbouring values. The cursor then
                        // moves to the record's start.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime > currentRelativeTime)
                        {
                            // Fill in the gap in the data with 'no data' (i.e. -1).
                            chartDataSeries.X.Add(currentRelativeTime.TotalMinutes / 60d);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60d);
                            chartDataSeries.Y.Add(-1f);

                            currentRelativeTime = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // A record that starts before the cursor, where it overlaps the one
                        // before, pulls the cursor back to its own start.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime < currentRelativeTime)
                        {
                            currentRelativeTime = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime == currentRelativeTime)
                        {
                            // Check if the relative time of the data is greater than zero minutes.
                            if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes > 0)
                            {
                                // Each record becomes two points with the same Y, at its start and
                                // end, which draws a flat step. X is in hours: a record at 90 min
                                // lasting 30 min gives points at 1.5 and 2.0.
                                chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60d);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                                chartDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60d);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                            else
                            {
                                // A record at zero minutes or earlier is plotted from X = 0. Its
                                // end is still start plus duration, in hours.
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                                float uxPos = (float)(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60f;
                                chartDataSeries.X.Add(uxPos);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                        }

                        TimeWeightedValue timeWeightedValue;
                        if (!averageData.TryGetValue(breathType, out timeWeightedValue))
                        {
                            timeWeightedValue = null;
                        }

                        if (timeWeightedValue == null)
                        {
                            timeWeightedValue = new TimeWeightedValue();
                            this.averageData.Add(breathType, timeWeightedValue);
                        }

                        if (timeWeightedValue != null)
                        {
                            // The average is weighted by each record's duration. The entry is only
                            // created once a valid record is found. With no valid records the type
                            // has no entry, and GetAverageValue reports 0.
                            timeWeightedValue.Add(((RelativeTimeDataV3)relativeTimeData[index]).Duration,
                                ((RelativeTimeDataV3)relativeTimeData[index]).Value);
                        }
                    }

                    // The cursor advances by every record's duration, including -1 records. A
                    // skipped record is therefore covered by the gap fill before the next valid
                    // one.
                    currentRelativeTime += ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                }
            }

            return chartDataSeries;
        }
        #endregion
        #endregion
        #endregion
    }
}

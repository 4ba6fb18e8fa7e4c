namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    /// <summary>
    /// This class processes data required for generating Minute Ventilation plot. 
    /// </summary>
    internal class MinuteVentilationReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Average of Minute Ventilation
        /// </summary>
        private float avgMinuteVent;

        /// <summary>
        /// Session Info Model
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        /// Contains the Average Data Information
        /// </summary>
        private IDictionary<MinuteVent, TimeWeightedValue> averageData;

        /// <summary>
        /// Contains the  Chart Data Information
        /// </summary>
        private IDictionary<MinuteVent, ChartDataSeries> chartData;

        /// <summary>
        /// Whether dispose has been called or not
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Total Duration between Start and End Time
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="MinuteVentilationReportLogic" /> class.
        /// </summary>
        /// <param name="logic">Therapy data report logic</param>
        /// <param name="info">Session Info object required</param>
        public MinuteVentilationReportLogic(TherapyDataReportLogic logic, SessionInfo info) : base(logic)
        {
            // This must be set before ProcessReportData, which reads StartTime from it.
            sessionInfo = info;
            // Computed from the session bounds, not from the loaded data.
            totalDuration = sessionInfo.EndTime - sessionInfo.StartTime;
            ProcessReportData();
        }

        /// <summary>
        /// Gets the value of Average MinuteVentilation value.
        /// </summary>
        public float AvgMinuteVent
        {
            get { return avgMinuteVent; }
        }

        /// <summary>
        /// Gets the Total Duration between Start and End Time
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// Gets the Chart Data.
        /// </summary>
        public IDictionary<MinuteVent, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        /// <summary>
        /// Processes the BiPAP autoSV3 report data.
        /// </summary>
        private void ProcessReportData()
        {
            // Both dictionaries must exist before loading, since LoadMinuteVentData and
            // LoadMinuteVentDataPoints add to them.
            averageData = new Dictionary<MinuteVent, TimeWeightedValue>();
            chartData = new Dictionary<MinuteVent, ChartDataSeries>();

            IDictionary<DateTime, List<RelativeTimeData>> pressureSupportData = new Dictionary<DateTime, List<RelativeTimeData>>();

            pressureSupportData = RDL.Session.GetMinuteVent();
            LoadMinuteVentData(MinuteVent.MVent, pressureSupportData);

            // This is 0 when no valid point was loaded, because averageData then has no entry for
            // MinuteVent.MVent.
            avgMinuteVent = this.GetAverageValue(MinuteVent.MVent);
        }

        /// <summary>
        /// Gets the Average Value.
        /// </summary>
        /// <param name="minuteVent">Minute ventilation attribute.</param>
        /// <returns>Average Value.</returns>
        private float GetAverageValue(MinuteVent minuteVent)
        {
            float avgValue = 0;
            TimeWeightedValue timeWeightValue;

            if (!averageData.TryGetValue(minuteVent, out timeWeightValue))
            {
                timeWeightValue = null;
            }

            if (timeWeightValue != null)
            {
                avgValue = timeWeightValue.GetRoundedAverageValue(1);
            }

            return avgValue;
        }

        /// <summary>
        /// Loads the Minute Vent Data.
        /// </summary>
        /// <param name="mVent">MinuteVent Attribute.</param>
        /// <param name="minuteVentData">Minute Vent Data</param>
        private void LoadMinuteVentData(MinuteVent mVent, IDictionary<DateTime, List<RelativeTimeData>> minuteVentData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();

            List<RelativeTimeData> reportData;
            // The data is looked up under the session start time. Without it an empty series is
            // stored, so ChartData still holds an entry for mVent.
            if (!minuteVentData.TryGetValue(sessionInfo.StartTime, out reportData))
            {
                // If there is no data for the mVent, stub in acceptable values for unavailable data
                chartDataSeries.X.DataType = typeof(System.Single);
                chartDataSeries.Y.DataType = typeof(System.Single);

                chartData.Add(mVent, chartDataSeries);
                return;
            }

            chartDataSeries = LoadMinuteVentDataPoints(mVent, reportData);
            chartData.Add(mVent, chartDataSeries);
        }

        /// <summary>
        /// Loads the Minute Vent Data Points.
        /// </summary>
        /// <param name="mVent">MinuteVent Attribute.</param>
        /// <param name="relativeTimeData">Minute Vent Relative Time data.</param>
        /// <returns>Chart Data Series.</returns>
        private ChartDataSeries LoadMinuteVentDataPoints(MinuteVent mVent, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(System.Single);
            chartDataSeries.Y.DataType = typeof(System.Single);
            TimeSpan prevRelativeTime = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    if (relativeTimeData[i].Value != -1f)
                    {
                        // A record that starts after the running time leaves a gap, which is drawn
                        // as a flat segment at -1 from the running time to the record's start. For
                        // example, running time 60 min and record start 90 min give the points
                        // (1.0, -1) and (1.5, -1).
                        if (relativeTimeData[i].RelativeTime > prevRelativeTime)
                        {
                            chartDataSeries.X.Add(prevRelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);

                            chartDataSeries.X.Add(relativeTimeData[i].RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);

                            prevRelativeTime = relativeTimeData[i].RelativeTime;
                        }

                        // An overlapping record moves the running time back to its own start, so
                        // the equality check below still draws it.
                        if (relativeTimeData[i].RelativeTime < prevRelativeTime)
                        {
                            prevRelativeTime = relativeTimeData[i].RelativeTime;
                        }

                        // After the two checks above this always holds. Each record becomes a
                        // horizontal step from its start to its end, in hours. For example, a
                        // start of 90 min and a duration of 30 min give X values 1.5 and 2.0.
                        if (relativeTimeData[i].RelativeTime == prevRelativeTime)
                        {
                            if (relativeTimeData[i].RelativeTime.TotalMinutes > 0)
                            {
                                chartDataSeries.X.Add(relativeTimeData[i].RelativeTime.TotalMinutes / 60);
                                chartDataSeries.Y.Add(relativeTimeData[i].Value);
                                chartDataSeries.X.Add((relativeTimeData[i].RelativeTime.TotalMinutes + relativeTimeData[i].Duration.TotalMinutes) / 60);
                                chartDataSeries.Y.Add(relativeTimeData[i].Value);
                            }
                            else
                            {
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(relativeTimeData[i].Value);
                                float endTime = (float)(relativeTimeData[i].RelativeTime.TotalMinutes + relativeTimeData[i].Duration.TotalMinutes) / 60;
                                chartDataSeries.X.Add(endTime);
                                chartDataSeries.Y.Add(relativeTimeData[i].Value);
                            }
                        }

                        TimeWeightedValue timeWeightDataCollection;
                        if (!averageData.TryGetValue(mVent, out timeWeightDataCollection))
                        {
                            timeWeightDataCollection = null;
                        }

                        if (timeWeightDataCollection == null)
                        {
                            timeWeightDataCollection = new TimeWeightedValue();
                            // The collection is created on the first valid record only, so
                            // averageData stays empty when every value is -1.
                            averageData.Add(mVent, timeWeightDataCollection);
                        }

                        if (timeWeightDataCollection != null)
                        {
                            // The average is weighted by each record's duration, so long records
                            // count more than short ones.
                            timeWeightDataCollection.Add(relativeTimeData[i].Duration, relativeTimeData[i].Value);
                        }
                    }

                    // The duration of every record, including -1 records, is added here, so the
                    // next record is compared against the end of this one.
                    prevRelativeTime = prevRelativeTime + relativeTimeData[i].Duration;
                }
            }

            return chartDataSeries;
        }

        /// <summary>
        /// Free up resources
        /// </summary>
        /// <param name="disposing">True to dispose managed resources, false to free unmanaged and managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    // Release managed resources.
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // This is set in finally so a later call does nothing even if clearing throws.
                    // The base Dispose still runs.
                    this.disposed = true;
                    // Call Dispose on your base class. 
                    base.Dispose(disposing);
                }
            }
        }
    }
}

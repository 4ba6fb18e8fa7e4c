namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// FlagsReportLogic class have all functionality to process data and provide data structure,
    /// which are fit for FlagsReport report.
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// avgPctPB keeps average pct in pb data.
        /// </summary>
        private float avgPctPB;

        /// <summary>
        /// avgApnea keeps average apnea data.
        /// </summary>
        private float avgApnea;

        /// <summary>
        /// avgHypopnea keeps average hypopnea data.
        /// </summary>
        private float avgHypopnea;

        /// <summary>
        /// avgAHI keeps average ahi data.
        /// </summary>
        private float avgAHI;

        /// <summary>
        /// sessionInfo having information about selected session.
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        /// Average data.
        /// </summary>
        private IDictionary<FlagType, TimeWeightedValue> averageData;

        /// <summary>
        /// Chart data.
        /// </summary>
        private IDictionary<FlagType, ChartDataSeries> chartData;

        /// <summary>
        /// flag used to identify resources are cleanedup or not.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Total duration for the session.
        /// </summary>
        private TimeSpan totalDuration;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReportLogic"/> class.
        /// Handles base and current logic, populates data to report objects.
        /// </summary>
        /// <param name="logic">Report logic object having all reference to base logic(common UI functionality) and ReportData object (maintained for BiPAPautoSV).</param>
        /// <param name="info">Information about the selected session.</param>
        public FlagsReportLogic(TherapyDataReportLogic logic, SessionInfo info) : base(logic)
        {
            // The session must be a SessionInfoV6; any other type throws InvalidCastException
            // here. Its StartTime is the key for every per-session lookup below.
            this.sessionInfo = info;
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            // Runs in the constructor, after base(logic) has set RDL, so every property is
            // populated once construction finishes.
            this.ProcessReportData();
        }

        #region Properties

        /// <summary>
        /// Gets avgPctPB used to hold the value of number of hours of CSR during the session.
        /// </summary>
        public float AvgPctPB
        {
            get
            {
                return this.avgPctPB;
            }
        }

        /// <summary>
        /// Gets avgHypopnea holds value for number of Apnea,hypopnea for each hour through out the session.
        /// </summary>
        public float AvgHypopnea
        {
            get
            {
                return this.avgHypopnea;
            }
        }

        /// <summary>
        /// Gets avgAHI holds value for number of AHI for each hour through out the session.
        /// </summary>
        public float AvgAHI
        {
            get
            {
                return this.avgAHI;
            }
        }

        /// <summary>
        /// Gets avgApnea holds value for number of Apnea for each hour through out the session.
        /// </summary>
        public float AvgApnea
        {
            get
            {
                return this.avgApnea;
            }
        }

        /// <summary>
        /// Gets Total Duration for Session.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Gets chart data holds value for number of flags available in the chart.
        /// It contains count and duration for each hour.
        /// </summary>
        public IDictionary<FlagType, ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }
        #endregion

        /// <summary>
        /// Process all required data and store in the report object.
        /// </summary>
        private void ProcessReportData()
        {
            this.averageData = new Dictionary<FlagType, TimeWeightedValue>();
            this.chartData = new Dictionary<FlagType, ChartDataSeries>();

            IDictionary<DateTime, List<RelativeTimeData>> data = new Dictionary<DateTime, List<RelativeTimeData>>();
            IDictionary<DateTime, List<RelativeTimeData>> connectorTimeDatas = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Connector (connected-time) data is read once and used to weight all three averages.
            connectorTimeDatas = base.RDL.Session.GetConnectors();

            // PB Data.
            data = base.RDL.Session.GetCSRFlags();
            // Each LoadFlagData call adds its flag with Dictionary.Add, so loading the same flag
            // twice would throw ArgumentException.
            this.LoadFlagData(FlagType.PB, data);
            this.avgPctPB = this.GetAverageValue(base.RDL.Session.GetTrendPctOfNightInCSR(), connectorTimeDatas);
            
            // Apnea Data.
            data = base.RDL.Session.GetApneaFlags();
            this.LoadFlagData(FlagType.AP, data);
            this.avgApnea = this.GetAverageValue(base.RDL.Session.GetTrendApneaIndex(), connectorTimeDatas);
            
            // Hypopnea Data.
            data = base.RDL.Session.GetHypopneaFlags();
            this.LoadFlagData(FlagType.H, data);
            this.avgHypopnea = this.GetAverageValue(base.RDL.Session.GetTrendHypopneaIndex(), connectorTimeDatas);
           
            // AHI is the sum of the two already-rounded indices; for example, 3.2 + 4.5 gives 7.7.
            this.avgAHI = this.avgApnea + this.avgHypopnea;
        }

        /// <summary>
        /// Calculate Average value for selected session.It consider only connected time
        /// to calculate avergae value. 
        /// </summary>
        /// <param name="averageValues">Trend values keyed by session start time.</param>
        /// <param name="connecTime">Connected time in the provided session.</param>
        /// <returns>Time waited value for given session's connected time.</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IDictionary<DateTime, List<RelativeTimeData>> connecTime)
        {
            float averageValue = 0;
            float value;
            List<RelativeTimeData> relativeTimeData;
            TimeSpan totalTime = new TimeSpan();
            TimeWeightedValue obj = new TimeWeightedValue();

            // If there is no connector entry for this session's start, the weight stays zero.
            if (connecTime.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
            {
                totalTime = this.GetConnectDuration(relativeTimeData);
            }

            // At most one entry is added: this session's trend value, weighted by its connected
            // time.
            if (averageValues.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out value))
            {
                obj.Add(totalTime, value);
            }

            // Rounded to one decimal place.
            averageValue = obj.GetRoundedAverageValue(1);
            return averageValue;
        }

        /// <summary>
        /// To Get Connected time from you and account for multiple segments of connected time. 
        /// </summary>
        /// <param name="relativeTimeData">List of Relative time data containing connected time date.</param>
        /// <returns>Total duration of time data.</returns>
        private TimeSpan GetConnectDuration(List<RelativeTimeData> relativeTimeData)
        {
            TimeSpan duration = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
               for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Every segment must be a RelativeTimeDataV3, or the cast throws. The
                    // durations are summed, so segments of 2 h and 1 h 30 min give 3 h 30 min.
                    duration += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }
            }

            return duration;
        }

        /// <summary>
        /// Load the flag data provided for particular day with relative time data.
        /// </summary>
        /// <param name="flag">Flag type is used to identify its data series.</param>
        /// <param name="flagData">Provided data type.</param>
        private void LoadFlagData(FlagType flag, IDictionary<DateTime, List<RelativeTimeData>> flagData)
        {
            ChartDataSeries series = new ChartDataSeries();
            List<RelativeTimeData> relativeTimeData;

            // A session with no flag data still gets an empty series with float X and Y axes, so
            // all three flag keys are always present in chartData.
            if (!flagData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);   
                this.chartData.Add(flag, series);
                return;
            }

            series = this.LoadFlagDataPoints(flag, relativeTimeData);
            this.chartData.Add(flag, series);
        }

        /// <summary>
        /// Chart requires no. of occurance for each data in a particular hour, this fuction loads 
        /// the relevant flag data in to datapoints.
        /// </summary>
        /// <param name="flag">Flag type is used to identify its data series.</param>
        /// <param name="relativeTimeData">Provided data type.</param>
        /// <returns>Data series object.</returns>
        private ChartDataSeries LoadFlagDataPoints(FlagType flag, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            for (int idx = 0; idx < relativeTimeData.Count; idx++)
            {
                // Only entries with a positive value become chart points.
                if (((RelativeTimeDataV3)relativeTimeData[idx]).Value > 0)
                {
                    // Relative time is converted to hours to match the X axis; for example, 90
                    // minutes gives 1.5.
                    series.X.Add(((RelativeTimeDataV3)relativeTimeData[idx]).RelativeTime.TotalMinutes / 60);
                    // These Y values fix each flag to its row and must match the value labels at
                    // 1, 2 and 3 in FlagsReport.FormatChart.
                    switch (flag)
                    {
                        case FlagType.PB:
                            series.Y.Add(3);
                            break;
                        case FlagType.AP:
                            series.Y.Add(2);
                            break;
                        case FlagType.H:
                            series.Y.Add(1);
                            break;
                        default:
                            break;
                    }
                }
            }

            return series;
        }

        #region IDisposable support

        /// <summary>
        /// Dispose managed and unmanages resouces.
        /// </summary>
        /// <param name="disposing">Specifies whether to clean managed and unmanage resouces.</param>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing after the first. The finally block
            // marks the object disposed and runs base.Dispose even if clearing throws.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            // Setting this to null makes FlagsReport.PopulateChart skip adding
                            // series.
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
        #endregion
    }
}

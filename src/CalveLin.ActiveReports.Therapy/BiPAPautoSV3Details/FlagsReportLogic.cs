namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V6;
    using C1.Win.C1Chart;

    /// <summary>
    /// This helper class contains the report logic for the Flags Report.
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Average percentage of night in periodic breathing.
        /// </summary>
        private float avgPctPB;

        /// <summary>
        /// Average obstructive apnea index
        /// </summary>
        private float avgOA;

        /// <summary>
        /// Average hypopnea index
        /// </summary>
        private float avgHypopnea;

        /// <summary>
        /// Average apnea-hypopnea index
        /// </summary>
        private float avgAHI;

        /// <summary>
        /// Average vibratory snore index
        /// </summary>
        private float avgVS;

        /// <summary>
        /// Average flow limitation
        /// </summary>
        private float avgFL;

        /// <summary>
        /// Average clear airway apnea
        /// </summary>
        private float avgPA;

        /// <summary>
        /// Session info for this report
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        /// Average flag data for this report
        /// </summary>
        private IDictionary<FlagType, TimeWeightedValue> averageData;

        /// <summary>
        /// Chart data for this report. Key is flagType and value is ChartDataSeries.
        /// </summary>
        private IDictionary<FlagType, ChartDataSeries> chartData;

        /// <summary>
        /// TotalDuration
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// Initializes a new instance of the FlagsReportLogic class.
        /// </summary>
        /// <param name="logic">Instance of TherapyDataReportLogic class</param>
        /// <param name="info">Instance of SessionInfo class</param>
        public FlagsReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            this.sessionInfo = info;
            // The session must be a SessionInfoV6, or this cast throws InvalidCastException. The
            // duration has to be set before ProcessReportData runs, because DrawBandForFlags uses
            // it to size every band.
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            this.ProcessReportData();
        }

        /// <summary>
        /// Gets avgPctPB
        /// </summary>
        public float AvgPctPB
        {
            get { return this.avgPctPB; }
        }

        /// <summary>
        /// Gets avgHypopnea
        /// </summary>
        public float AvgHypopnea
        {
            get { return this.avgHypopnea; }
        }

        /// <summary>
        /// Gets AvgAHI
        /// </summary>
        public float AvgAHI
        {
            get { return this.avgAHI; }
        }

        /// <summary>
        /// Gets avgOA
        /// </summary>
        public float AvgOA
        {
            get { return this.avgOA; }
        }

        /// <summary>
        /// Gets avgVS
        /// </summary>
        public float AvgVS
        {
            get { return this.avgVS; }
        }

        /// <summary>
        /// Gets avgFL
        /// </summary>
        public float AvgFL
        {
            get { return this.avgFL; }
        }

        /// <summary>
        /// Gets avgPA
        /// </summary>
        public float AvgPA
        {
            get { return this.avgPA; }
        }

        /// <summary>
        /// TotalDuration
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// Gets chartData
        /// </summary>
        public IDictionary<FlagType, ChartDataSeries> ChartData
        {
            get { return this.chartData; }
        }

        /// <summary>
        /// Processes report data
        /// </summary>
        private void ProcessReportData()
        {
            // Create dictionary to hold computed averages. Key is the flag type.
            this.averageData = new Dictionary<FlagType, TimeWeightedValue>();

            // Create dictionary to hold the chart data. Key is the flag type and value is the chart data.
            this.chartData = new Dictionary<FlagType, ChartDataSeries>();

            // Connectors, flags and trends are all dictionaries keyed by session start time. Every
            // lookup below uses this session's exact StartTime.
            IDictionary<DateTime, List<RelativeTimeData>> connectTimes = this.RDL.Session.GetConnectors();

            // Add flag bands for each flag we plan to report. We have to add bands first so that we
            // can shade large chunks of time to indicate options like "Balanced Period Breathing"
            this.DrawBandForFlags(FlagType.BVS);
            // Each flag type may be added to chartData only once, since Dictionary.Add throws on a
            // duplicate key. Band types and flag types are distinct keys, so a band and its flags
            // can coexist.
            this.DrawBandForFlags(FlagType.BPB);
            this.DrawBandForFlags(FlagType.BHY);
            this.DrawBandForFlags(FlagType.BFL);
            this.DrawBandForFlags(FlagType.BPA);
            this.DrawBandForFlags(FlagType.BOA);

            // Add Pb flags
            // CSR flags count in the Pb flags bar
            this.LoadFlagData(FlagType.PB, this.RDL.Session.GetCSRFlags());

            // Get the average value
            this.avgPctPB = this.GetAverageValue(this.RDL.Session.GetTrendPctOfNightInCSR(), connectTimes);

            // Add OA flags
            this.LoadFlagData(FlagType.OA, this.RDL.Session.GetObstructedAirwayApneaFlags());

            // Get the average value
            this.avgOA = this.GetAverageValue(this.RDL.Session.GetTrendObstructedAirwayApneaIndex(), connectTimes);

            // Add HY flags. (OAH and CAH are part of the Hypopnea Bar)
            this.LoadFlagData(FlagType.OAH, this.RDL.Session.GetObstructedAirwayHypopneaFlags());

            this.LoadFlagData(FlagType.CAH, this.RDL.Session.GetClearAirwayHypopneaFlags());

            // Get the average value
            this.avgHypopnea = this.GetAverageValue(this.RDL.Session.GetTrendHypopneaIndex(), connectTimes);

            // Add VS flags
            this.LoadFlagData(FlagType.VS, this.RDL.Session.GetSnoreFlags());

            // Get the average value
            this.avgVS = this.GetAverageValue(this.RDL.Session.GetTrendVibSnoreIndex(), connectTimes);

            // Add FL flags
            this.LoadFlagData(FlagType.FL, this.RDL.Session.GetFlowLimitationFlags());

            // Get the average value
            this.avgFL = this.GetAverageValue(this.RDL.Session.GetTrendFlowLimIndex(), connectTimes);

            // Add PA flags
            // Clear Airway apnea and Open airway apneas are part of the CA bar
            this.LoadFlagData(FlagType.CA, this.RDL.Session.GetClearAirwayApneaFlags());

            // Get the average value
            this.avgPA = this.GetAverageValue(this.RDL.Session.GetTrendClearAirwayApneaIndex(), connectTimes);

            // AHI is the sum of three averages that were each already rounded to one decimal. For
            // example, OA 2.3 + PA 1.1 + hypopnea 4.0 gives 7.4. Being a float sum, the result may
            // not be exactly one decimal.
            this.avgAHI = this.avgOA + this.avgPA + this.avgHypopnea;
        }

        /// <summary>
        /// Get the time weighted average value for this session.
        /// </summary>
        /// <param name="averageValues">Dictionary containing averages keyed by start time</param>
        /// <param name="connectTimes">Dictionary containing connect times keyed by start time</param>
        /// <returns>Average value</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IDictionary<DateTime, List<RelativeTimeData>> connectTimes)
        {
            float result = 0.0f;

            float averageValue;
            List<RelativeTimeData> connectorTimes;

            TimeSpan connectDuration = new TimeSpan();

            TimeWeightedValue averageData = new TimeWeightedValue();

            // Get the time interval.
            if(connectTimes.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out connectorTimes))
            {
                // With no connector entry for the start time, the duration stays zero and is still
                // used as the weight.
                connectDuration = this.GetConnectDuration(connectorTimes);
            }

            // Get the average value
            if(averageValues.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out averageValue))
            {
                // At most one value, the one for this session's start time, is ever added. The
                // average therefore reflects that single trend value weighted by the total connect
                // time.
                averageData.Add(connectDuration, averageValue);
            }

            result = averageData.GetRoundedAverageValue(1);

            return result;
        }

        /// <summary>
        /// Get the total connect duration of the given connect sessions.
        /// </summary>
        /// <param name="relativeTimeData">The list of relative time data for which to calculate total duration</param>
        /// <returns>Relative time duration</returns>
        private TimeSpan GetConnectDuration(List<RelativeTimeData> relativeTimeData)
        {
            TimeSpan relativeDuration = new TimeSpan();

            if(relativeTimeData.Count > 0)
            {
                //Get the cumulative time sum of each connect session.
                for(int index = 0; index < relativeTimeData.Count; ++index)
                {
                    // Every entry must be a RelativeTimeDataV3, or the cast throws. An empty list
                    // yields a zero duration.
                    relativeDuration += ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                }
            }

            return relativeDuration;
        }

        /// <summary>
        /// Processes the flag data and stores it in the instance members.
        /// </summary>
        /// <param name="flag">The flag</param>
        /// <param name="flagData">Flag data keyed by session start time</param>
        private void LoadFlagData(FlagType flag, IDictionary<DateTime, List<RelativeTimeData>> flagData)
        {
            ChartDataSeries chart = null;

            List<RelativeTimeData> flagDataForDate;

            if(flagData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out flagDataForDate))
            {
                // With no entry for the start time, no series is created and the flag row shows
                // only its band.
                chart = this.LoadFlagDataPoints(flag, flagDataForDate);
            }

            if(chart != null)
            {
                this.chartData.Add(flag, chart);
            }
        }

        /// <summary>
        /// Converts the relative time data into chart points for the given flag.
        /// </summary>
        /// <param name="flag">The flag</param>
        /// <param name="relativeTimeData">relative time data to convert to the flag data</param>
        /// <returns>Chart data</returns>
        private ChartDataSeries LoadFlagDataPoints(FlagType flag, List<RelativeTimeData> relativeTimeData)
        {
            List<PointF> points = new List<PointF>();
            // Loop through the flag data.
            for(int j = 0; j < relativeTimeData.Count; ++j)
            {
                // Find all flag locations and store their coordinates in our points list.
                if(((RelativeTimeDataV3)relativeTimeData[j]).Value > 0.0f)
                {
                    // X is hours since session start, so 90 minutes plots at 1.5. Y is the fixed
                    // row for this flag type.
                    points.Add(new PointF((float)((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime.TotalHours, this.FlagDataPoint(flag)));
                }
            }

            ChartDataSeries chart = null;
            // Null is returned when no entry was positive, so LoadFlagData adds no series instead
            // of an empty one.
            if(points.Count > 0)
            {
                chart = new ChartDataSeries();
                chart.X.DataType = typeof(float);
                chart.Y.DataType = typeof(float);
                chart.PointData.CopyDataIn(points.ToArray());
            }

            return chart;
        }

        /// <summary>
        /// Creates points to create a solid band around a given flag. This band is
        /// used to shade areas of time, such as a period of balanced period breathing
        /// </summary>
        /// <param name="flag">The flag type</param>
        private void DrawBandForFlags(FlagType flag)
        {
            List<PointF> points = new List<PointF>();
            ChartDataSeries chart = null;

            // Create a band around the flag using a 20 second time interval
            for(TimeSpan i = TimeSpan.Zero; i < this.totalDuration; i = i.Add(TimeSpan.FromSeconds(20)))
            {
                points.Add(new PointF((float)i.TotalHours, this.FlagDataPoint(flag)));
            }

            chart = new ChartDataSeries();
            chart.X.DataType = typeof(float);
            chart.Y.DataType = typeof(float);
            chart.PointData.CopyDataIn(points.ToArray());
            this.chartData.Add(flag, chart);
        }

        /// <summary>
        /// Given the unique flag, assigns a FlagDataPoint for plotting
        /// </summary>
        /// <param name="flagType">Type of flag to plot</param>
        /// <returns>Float that corresponds to the flag plotting on the Y axis.</returns>
        private float FlagDataPoint(FlagType flagType)
        {
            // Each band type returns the same Y as the flags it shades, so the band lies on that
            // flag's row. OAH and CAH share the hypopnea row 3, and PB (fed by CSR flags) uses row
            // 6. Any other type falls to 0, below every row.
            switch(flagType)
            {
                case FlagType.PB:
                case FlagType.BPB:
                    return 6f;
                case FlagType.CA:
                case FlagType.BPA:
                    return 5f;
                case FlagType.OA:
                case FlagType.BOA:
                    return 4f;
                case FlagType.OAH:
                case FlagType.CAH:
                case FlagType.BHY:
                    return 3f;
                case FlagType.FL:
                case FlagType.BFL:
                    return 2f;
                case FlagType.VS:
                case FlagType.BVS:
                    return 1f;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Called to clean up the components owned by this class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if(disposing && (this.chartData != null))
                {
                    // The dictionary is cleared before being dropped, so any other holder of the
                    // same dictionary reference also sees it emptied.
                    this.chartData.Clear();
                    this.chartData = null;
                }
            }
            finally
            {
                // The base class is disposed in finally so that it still runs if clearing the
                // chart data throws.
                base.Dispose(disposing);
            }
        }
    }
}

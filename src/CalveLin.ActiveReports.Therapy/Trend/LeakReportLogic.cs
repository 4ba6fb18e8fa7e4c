namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// The <see cref="LeakReportLogic"/> class provides the data and 
    /// logic for the Leak report.
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Set once Dispose has run, so repeat calls skip cleanup and do not call base.Dispose
        /// again.
        /// </summary>
        private bool disposed;

        private IDictionary<string, C1.Win.C1Chart.ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeakReportLogic"/> class.
        /// LeakReportLogic objects should be created using the Initialize method.
        /// </summary>
        /// <param name="logic">The <see cref="TherapyDataReportLogic"/>.</param>
        public LeakReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #region Report Section Properties

        /// <summary>
        /// Provides the chart data for the report.
        /// </summary>
        public IDictionary<string, C1.Win.C1Chart.ChartDataSeries> ChartData
        {
            // Null until Initialize runs and again after Dispose(true); the dictionary is keyed by
            // series label.
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets the average leak.
        /// </summary>
        public float AverageLeak
        {
            get { return this.GetFloatStatistic(StatisticType.LeakAvg); }
        }

        /// <summary>
        /// Gets the average unintentional leak.
        /// </summary>
        public float AverageUnintentionalLeak
        {
            get { return this.GetFloatStatistic(StatisticType.AverageUnintentionalLeak); }
        }

        /// <summary>
        /// Gets the average max leak.
        /// </summary>
        public float AverageMaxLeak
        {
            get { return this.GetFloatStatistic(StatisticType.LeakMax); }
        }

        /// <summary>
        /// Gets the average 90 percent leak.
        /// </summary>
        public float AverageNinetyPercentLeak
        {
            get { return this.GetFloatStatistic(StatisticType.Leak95Percentile); }
        }

        /// <summary>
        /// Gets the average time in large leak per day.
        /// </summary>
        public TimeSpan AverageTimeInLargeLeakPerDay
        {
            get { return this.GetTimeSpanStatistic(StatisticType.LargeLeak); }
        }

        #endregion  // Report Section Properties

        #region Protected Methods
        
        /// <summary>
        /// Initializes an instance of the object.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Built in Initialize rather than the constructor, so the chart data is only available
            // after base initialization has run.
            this.chartData = new Dictionary<string, C1.Win.C1Chart.ChartDataSeries>();

            // Add the max leak series to the chart 
            C1.Win.C1Chart.ChartDataSeries series = CreateStepChartDataSeries(Resources.LeakType_MaxLeak,
                this.RDL.Day.GetMaxLeak());
            // Dictionary.Add throws on a duplicate key, so the three leak-type resource labels
            // must stay distinct.
            this.chartData.Add(series.Label, series);

            // Add the 90 percent leak series to the chart 
            series = CreateStepChartDataSeries(Resources.LeakType_NinetyPctLeak,
                this.RDL.Day.Get90percentLeak());
            this.chartData.Add(series.Label, series);

            // Add the average leak series to the chart 
            series = CreateStepChartDataSeries(Resources.LeakType_AvgLeak,
                this.RDL.Day.GetAverageLeak());
            this.chartData.Add(series.Label, series);
        }

        #endregion  // Protected Methods

        #region Cleanup Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // cleanup when dispose(true) is called
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            this.chartData = null;
                        }                                   
                    }
                }
                finally
                {
                    // In a finally block so the object is marked disposed and base.Dispose still
                    // runs if clearing the dictionary throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }    
            }
        }

        #endregion  // Cleanup Methods
    }
}

namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic; 
    using CalveLin.ActiveReports.DataContainers; 
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// The <see cref="HypopneaRERAIndexReportLogic"/> class provides the data and 
    /// logic for the Hypopnea Index and RERA report.
    /// </summary>
    internal class HypopneaRERAIndexReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Guards Dispose so that only the first call does any work.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Keyed by series label. It is null until Initialize runs and again after Dispose(true).
        /// </summary>
        private IDictionary<string, C1.Win.C1Chart.ChartDataSeries> chartData; 

        /// <summary>
        /// Initializes a new instance of the <see cref="HypopneaRERAIndexReportLogic"/> class.
        /// HypopneaRERAIndexReportLogic objects should be created 
        /// using the Initialize method.
        /// </summary>
        /// <param name="logic">The <see cref="TherapyDataReportLogic"/>.</param>
        public HypopneaRERAIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
            
        }

        #region Report Section Properties

        /// <summary>
        /// Provides the chart data for the report.
        /// </summary>
        public IDictionary<string, C1.Win.C1Chart.ChartDataSeries>  ChartData
        {
            // Returns null before Initialize and after disposal, so callers must check for null.
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets the average Hypopnea Index.
        /// </summary>
        public float AverageHypopneaIndex
        {
            get { return this.GetFloatStatistic(StatisticType.HYPOPNEA_INDEX); }
        }

        /// <summary>
        /// Gets the average RERA Index.
        /// </summary>
        public float AverageRERAIndex
        {
            get { return this.GetFloatStatistic(StatisticType.RERA_INDEX); }
        }

        /// <summary>
        /// Gets the average Apnea Hypopnea Index.
        /// </summary>
        public float AverageApneaHypopneaIndex
        {
            get { return this.GetFloatStatistic(StatisticType.AHI_INDEX); }
        }

        #endregion  // Report Section Properties

        #region Protected Methods
        
        /// <summary>
        /// Initializes an instance of the object.
        /// </summary>
        protected override void Initialize()
        {
            // Base initialization runs first, before the series are built from this.RDL.Day.
            base.Initialize();

            // Create chart series for showing this user's 
            // hypopnea index and RERA index data.
            C1.Win.C1Chart.ChartDataSeries series = null; 
            // A fresh dictionary is created on each Initialize. Add throws on a duplicate label,
            // so the two series need distinct labels.
            this.chartData = new Dictionary<string, C1.Win.C1Chart.ChartDataSeries>();

            // Add the hypopnea index series to the chart 
            series = CreateStepChartDataSeries("Hypopnea Index",
                this.RDL.Day.GetHypopneaIndex());
            this.chartData.Add(series.Label, series);

            // Add the rera index series to the chart 
            series = CreateStepChartDataSeries("RERA Index",
                this.RDL.Day.GetRERAIndex());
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
                    // Managed state is only touched when disposing is true, never on the finalizer
                    // path.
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
                    // Set in finally so that later calls skip cleanup, and the base is disposed
                    // even if Clear throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }    
            }
        }

        #endregion  // Cleanup Methods
    }
}

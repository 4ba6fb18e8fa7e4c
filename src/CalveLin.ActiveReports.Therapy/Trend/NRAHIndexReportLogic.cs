using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Represents the logic used by the <see cref="NRAHIndexReport"/> report.
    /// </summary>
    internal class NRAHIndexReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Set once and never cleared, so a repeated Dispose call does nothing.
        /// </summary>
        private bool disposed;
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the <see cref="NRAHIndexReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic controlling the report.</param>
        public NRAHIndexReportLogic(TherapyDataReportLogic logic)
            :base(logic)
        {
            // nothing to do
        }

        /// <summary>
        /// Gets the data set for the charts.
        /// </summary>
        /// <value>The chart data set.</value>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            // Null until Initialize has run, and null again after Dispose.
            get { return chartData; }
        }

        /// <summary>
        /// Gets the average NRAH index.
        /// </summary>
        /// <value>The average NRAH index.</value>
        public float AverageNRAHIndex
        {
            get { return GetFloatStatistic(StatisticType.NRAHI); }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            chartData = new Dictionary<string, ChartDataSeries>();
            
            // The series is keyed by its own Label, so a second series with the same label would
            // make Add throw.
            ChartDataSeries series = CreateStepChartDataSeries("NRAHIndex", RDL.Day.GetNRAHIndex());
            chartData.Add(series.Label, series);
        }

        /// <summary>
        /// Called when underlying resources should be cleaned up.
        /// </summary>
        /// <param name="disposing">True if the <see cref="Dispose()"/> method was called, False if the class destructor was called.</param>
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
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so that a failure while clearing still marks the instance
                    // disposed and still reaches the base cleanup.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

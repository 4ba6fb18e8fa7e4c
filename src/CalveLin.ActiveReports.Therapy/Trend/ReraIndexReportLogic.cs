namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;

    /// <summary>
    /// Trend component that charts the daily RERA index as a step series.
    /// </summary>
    internal class ReraIndexReportLogic : TherapyDataReportLogic
    {
        // Track whether Dispose has been called.
        private bool disposed = false;

        // Chart data series keyed by labels
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the ReportLogic class.
        /// </summary>
        /// <param name="logic">The TherapyDataReport the report logic should operate with</param>
        public ReraIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Null before Initialize runs and again after Dispose.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return this.chartData; }
        }

        /// <summary>
        /// Read from the statistics on every access rather than cached, so a read after disposal
        /// depends on the base still answering.
        /// </summary>
        public float AverageRERAIndex
        {
            get
            {
                return this.GetFloatStatistic(DataContainers.StatisticType.AvgRERAIndex);
            }
        }

        /// <summary>
        /// Performs an initialization of the report logic
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Build data series for display in report
            ChartDataSeries series = null;
            this.chartData = new Dictionary<string, ChartDataSeries>();

            series = this.CreateStepChartDataSeries(
                "RERA Index",
                this.RDL.Day.GetRERAIndex());
            // Keyed by the series label; a second series with the same label would make Add throw.
            this.chartData.Add(series.Label, series);
        }

        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Marking disposed in the finally block stops a second call from clearing again or
                // disposing the base twice.
                try
                {
                    if (disposing)
                    {
                        // Destroy the series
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

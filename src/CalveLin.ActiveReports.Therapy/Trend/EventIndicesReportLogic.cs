namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System.Collections.Generic;

    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.DataContainers;

    /// <summary>
    /// Contains the business logic relating to the event indices report.
    /// </summary>
    internal class EventIndicesReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Indicates whether this object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The chart data that should be diplayed in the report.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logic">The logic that contains the details of the data to pull into the logic.</param>
        public EventIndicesReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets the average vibratory snore index.
        /// </summary>
        public float AverageVibratorySnoreIndex
        {
            get { return this.GetFloatStatistic(StatisticType.VibratorySnoreIndex); }
        }

        /// <summary>
        /// Gets the average flow limitation index.
        /// </summary>
        public float AverageFlowLimitationIndex
        {
            get { return this.GetFloatStatistic(StatisticType.FlowLimitationIndex); }
        }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            ChartDataSeries chartDataSeries = null;

            // Series are keyed by their label, and Add throws on a duplicate key, so each series
            // added here must carry a distinct label.
            this.chartData = new Dictionary<string, ChartDataSeries>();

            chartDataSeries = CreateStepChartDataSeries("FlowLimitationIndex", RDL.Day.GetFlowLimitationIndex());
            this.chartData.Add(chartDataSeries.Label, chartDataSeries);

            chartDataSeries = CreateStepChartDataSeries("VibratorySnoreIndex", RDL.Day.GetVibratorySnoreIndex());
            this.chartData.Add(chartDataSeries.Label, chartDataSeries);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">Indicates whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless. The finally block sets it and calls
            // the base even if clearing the dictionary throws.
            if (!this.disposed)
            {
                try
                {
                    // When disposing is false (finalizer path), the dictionary is left untouched.
                    // After Dispose(true), ChartData returns null.
                    if (disposing && this.chartData != null)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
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

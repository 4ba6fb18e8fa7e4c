/*
 * Wraps an existing therapy report logic to expose hypopnea trend data. Initialize builds a
 * dictionary holding one step-chart series of daily hypopnea index values, keyed by its label, and
 * two properties read average statistics. Dispose clears that dictionary once, then defers to the
 * base class.
 */
using System.Collections.Generic;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class HypopneaIndexReportLogic : TherapyDataReportLogic
    {
        private bool disposed;
        /// <summary>
        /// Null until Initialize runs and again after disposal, so ChartData returns null outside
        /// that window.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        public HypopneaIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        { }

        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        public float AverageHypopneaIndex
        {
            get { return GetFloatStatistic(DataContainers.StatisticType.HypopneaIndex); }
        }

        public float AverageAHI
        {
            get
            {
                return GetFloatStatistic(DataContainers.StatisticType.ApneaHypopneaIndex);
            }
        }

        protected override void Initialize()
        {
            base.Initialize();

            chartData = new Dictionary<string, ChartDataSeries>();

            var stepChart = CreateStepChartDataSeries("HypopneaIndex", RDL.Day.GetHypopneaIndex());
            // Add throws if a series with this label is already present.
            chartData.Add(stepChart.Label, stepChart);
        }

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
                    // Set in finally so a failure while clearing still marks the object disposed
                    // and still reaches the base Dispose.
                    disposed = true;

                    // must call the Dispose() in base class, and it will handle the disposing parameter.
                    base.Dispose(disposing);
                }
            }
        }
    }
}

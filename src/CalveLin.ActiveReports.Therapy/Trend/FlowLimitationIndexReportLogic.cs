/*
 * Supplies the flow limitation index report with its data by wrapping an existing therapy report
 * logic. Initialize builds a one-entry dictionary that holds a step series of the daily index
 * values, keyed by the series label. The average comes from the base class statistic lookup.
 * Dispose clears the dictionary once, guarded by a flag.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using DataContainers;

    internal class FlowLimitationIndexReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Makes repeated Dispose calls do nothing after the first.
        /// </summary>
        private bool disposed;

        /**************************************************************************************************/

        private IDictionary<string, ChartDataSeries> chartData;

        /**************************************************************************************************/

        public FlowLimitationIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /**************************************************************************************************/

        public IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                // Stays null until Initialize runs and becomes null again after disposal.
                return this.chartData;
            }
        }

        /**************************************************************************************************/

        public float AverageFlowLimitationIndex
        {
            get
            {
                return this.GetFloatStatistic(StatisticType.FlowLimitationIndex);
            }
        }

        /**************************************************************************************************/

        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new Dictionary<string, ChartDataSeries>();

            // Built from the per-day flow limitation index values on RDL.Day, using the base
            // class's step-series helper.
            var series = this.CreateStepChartDataSeries("FlowLimitationIndex", this.RDL.Day.GetFlowLimitationIndex());

            // Dictionary.Add throws if the key already exists, so each series added here needs a
            // distinct label.
            this.chartData.Add(series.Label, series);
        }

        /**************************************************************************************************/

        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    // The dictionary is cleared only on explicit disposal. The finally block still
                    // sets the flag and calls the base Dispose if clearing throws.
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

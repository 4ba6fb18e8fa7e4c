namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.DataContainers;

    /// <summary>
    /// Provides the data for the Percentage Of Night In CSR graph.
    /// </summary>
    [CLSCompliant(false)]
    internal class PercentOfNightInCSRReportLogic : TherapyDataReportLogic
    {
        private bool disposed;
        /// <summary>
        /// Null until Initialize runs, and null again after Dispose.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the PercentOfNightInCSRReportLogic class.
        /// </summary>
        /// <param name="logic"><see cref="TherapyDataReportLogic"/> instance.</param>
        public PercentOfNightInCSRReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        /// <summary>
        /// Gets the Average Percent Of Night In CSR statistic.
        /// </summary>
        public float AveragePercentOfNightInCSR
        {
            get { return this.GetFloatStatistic(StatisticType.PctNightInCSRAvg); }
        }

        #region TherapyDataReportLogic Overrides

        /// <summary>
        /// Initializes this report.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // A fresh dictionary on every Initialize replaces any earlier series.
            this.chartData = new Dictionary<string, ChartDataSeries>();

            ChartDataSeries s1 = CreateStepChartDataSeries("PctOfNightInCSR", this.RDL.Day.GetPctNightCSR());
            // A single series keyed by its label, so Add throws on a duplicate label.
            this.chartData.Add(s1.Label, s1);
        }

        #endregion

        #region TherapyDataReport Overrides
        /// <summary>
        /// Performs tasks associated with freeing, releasing, or resetting unmanaged resources of this object.
        /// </summary>
        /// <param name="disposing">A <c>bool</c> controling cleanup of managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing.
            if (!this.disposed)
            {
              try
              {
                  // Managed state is cleared only on an explicit Dispose, not from a finalizer.
                  if (disposing && this.chartData != null)
                  {
                      this.chartData.Clear();
                      this.chartData = null;
                  }
              }
              finally
              {
                  // Runs even if clearing throws, so base disposal happens exactly once.
                  this.disposed = true;
                  base.Dispose(disposing);
              }
          }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;

using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Supplies the report's single step-chart series and the average index for the selected
    /// period.
    /// </summary>
    internal class ObstructedAirwayApneaIndexReportLogic : TherapyDataReportLogic
    {
        private bool disposed;
        private IDictionary<String, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the ObstructedAirwayApneaIndexReportLogic class
        /// </summary>
        public ObstructedAirwayApneaIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Exposes the chart data series collection.
        /// </summary>
        public IDictionary<String, ChartDataSeries> ChartData
        {
            // Stays null until Initialize runs and again after Dispose, which is why the report
            // checks it for null.
            get { return chartData; }
        }

        /// <summary>
        /// Get the AverageObstructedAirwayApneaIndex for the selected date range.
        /// </summary>
        public float AverageObstructedAirwayApneaIndex
        {
            get { return GetFloatStatistic(StatisticType.DataOverPeriodSummary);}
        }

        /// <summary>
        /// Creates a chart data series for Obstructed Airway Apneas.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Series are keyed by their label; Dictionary.Add throws if two series share a label.
            chartData = new Dictionary<String, ChartDataSeries>();

            ChartDataSeries series = CreateStepChartDataSeries("ApneaIndex", 
                    RDL.Day.GetObstructedAirwayApneaIndex());
            chartData.Add(series.Label, series);
        }

        #region IDisposable members

        /// <summary>
        /// Clean-up code.
        /// </summary>
        /// <param name="disposing">
        /// flag that indicates whether managed resources are to be disposed.  This
        /// only occurs when user called dispose directly.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The finally block marks the object disposed and always calls the base Dispose,
                // even if clearing the series fails, so cleanup runs only once.
                try
                {
                    if (disposing && chartData != null)
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}

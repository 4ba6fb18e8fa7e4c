/*
 * Supplies the chart series and the average value for the clear airway apnea index report.
 * Initialize builds a dictionary holding one step series, made from
 * RDL.Day.GetClearAirwayApneaIndex and keyed by the series label. The average is read through
 * GetFloatStatistic with the CentralApneaIndex statistic. Dispose clears the dictionary and drops
 * it just once.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using DataContainers = CalveLin.ActiveReports.DataContainers;

    internal class ClearAirwayApneaIndexReportLogic:TherapyDataReportLogic
    {
        private bool disposed;
        /// <summary>
        /// Null before Initialize and after Dispose, and PopulateChart then adds no series.
        /// </summary>
        private System.Collections.Generic.IDictionary<System.String, C1.Win.C1Chart.ChartDataSeries> chartData;

        public ClearAirwayApneaIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        { }

        public System.Collections.Generic.IDictionary<System.String, C1.Win.C1Chart.ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        public float AverageClearAirwayApneaIndex
        {
            get
            {
                return this.GetFloatStatistic(DataContainers.StatisticType.CentralApneaIndex);
            }
        }

        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new System.Collections.Generic.Dictionary<System.String, C1.Win.C1Chart.ChartDataSeries>();
            C1.Win.C1Chart.ChartDataSeries seriesOne = this.CreateStepChartDataSeries(
                "ClearAirwayApneaIndex",
                RDL.Day.GetClearAirwayApneaIndex());
            this.chartData.Add(seriesOne.Label, seriesOne);
        }

        protected override void Dispose(bool disposing)
        {
            // The finally block marks the object disposed and calls base.Dispose even if clearing
            // throws.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        //dispose managed resources
                        if (null != this.chartData)
                        {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    this.disposed = true;
                    // Call base class implementation.
                    base.Dispose(disposing);
                }
            }
        }
    }
}

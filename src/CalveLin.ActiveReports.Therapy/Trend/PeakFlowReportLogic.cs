/*
 * Supplies PeakFlowReport with its chart series and average peak flow. Initialize builds a
 * dictionary, keyed by series label, that holds one step series named "PeakFlow". The parent's
 * PeakFlow data is used when the parent is a VentReportLogic; otherwise the data comes from the
 * day record. AveragePeakFlow reads a stored statistic.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.Properties;

    internal class PeakFlowReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// Makes repeated Dispose calls do nothing after the first one.
        /// </summary>
        private bool disposed;

        private System.Collections.Generic.IDictionary<string, C1.Win.C1Chart.ChartDataSeries> chartData;

        #endregion Fields

        #region Constructors

        public PeakFlowReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Null until Initialize runs and again after disposal; PeakFlowReport checks for null
        /// before reading it.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData { get { return this.chartData; } }

        public float AveragePeakFlow { get { return GetFloatStatistic(CalveLin.ActiveReports.DataContainers.StatisticType.PeakFlowAverage); } }
        #endregion Properties

        #region Methods

        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new System.Collections.Generic.Dictionary<string, C1.Win.C1Chart.ChartDataSeries>();

            ChartDataSeries pfSeries = null;

            // The source depends on the parent's runtime type.
            if (this.Parent is VentReportLogic)
            {
                pfSeries = CreateStepChartDataSeries("PeakFlow", 
                    ((VentReportLogic)this.Parent).PeakFlow);
            }
            else
            {
                pfSeries = CreateStepChartDataSeries("PeakFlow", this.RDL.Day.GetPeakFlow());                
            }
            this.chartData.Add(pfSeries.Label, pfSeries);          
        }

        #endregion Methods

        #region IDisposable

        /// <summary>
        /// The dictionary is cleared and dropped only when disposing is true. The finally block
        /// still marks the object disposed and calls base disposal if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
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

        #endregion IDisposable
    }
}

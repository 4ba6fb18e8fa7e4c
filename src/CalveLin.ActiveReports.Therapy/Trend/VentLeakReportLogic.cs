using System.Collections.Generic;

using Encore.Exception;
using C1.Win.C1Chart;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;

using RDL = CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// A vent leak report logic class.
    /// </summary>
    internal class VentLeakReportLogic : TherapyDataReportLogic 
    {
        #region Data members

        /// <summary>
        /// Flag to indicate whether Dispose(bool disposing) executes in its entirety. If
        /// true, it has already executed in its entirety.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// List of chart series data. The key is the name of the chart series
        /// and the value is the chart series itself.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData; 
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the VentLeakReportLogic class.
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic needed to log.</param>
        public VentLeakReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {            
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Chart data container
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                // This is null before Initialize runs and after Dispose(true), so callers must
                // check it before reading series.
                return this.chartData;
            }
        }

        /// <summary>
        /// Gets the average leak statistic
        /// </summary>
        public float AverageLeak
        {
            get { return GetFloatStatistic(StatisticType.AverageLeak); }
        }

        /// <summary>
        /// Gets the average unintentional leak statistic
        /// </summary>
        public float AverageUnintentionalLeak
        {
            get { return GetFloatStatistic(StatisticType.DayAVGLEAKUNINTENTIONALLEAK); }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Initialize the data in the report
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new Dictionary<string, ChartDataSeries>();
            ChartDataSeries chartDataSeries = null;

            // Create the chart data for the leak data.            
            chartDataSeries = this.CreateStepChartDataSeries("AverageLeak", RDL.Day.GetAverageLeak());
            // Dictionary.Add throws on a duplicate key, so every series built here needs its own
            // Label.
            this.chartData.Add(chartDataSeries.Label, chartDataSeries);
        }

        /// <summary>
        ///  Dispose of any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; 
        /// otherwise, false</param>
        protected override void Dispose(bool disposing)
        {           
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!disposed)
            {
                // The finally block sets the flag and calls the base Dispose even if clearing
                // throws, so base cleanup still runs exactly once.
                try
                {
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            // After disposal ChartData returns null rather than an empty
                            // dictionary.
                            this.chartData = null;
                        }       
                    }
                }
                finally
                {
                    // Indicate that the instance has been disposed.
                    disposed = true;
                    // Call base class implementation.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

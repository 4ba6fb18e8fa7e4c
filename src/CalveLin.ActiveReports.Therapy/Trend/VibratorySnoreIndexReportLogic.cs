/*
 * Supplies the series and the average statistic for the vibratory snore index trend chart.
 * Initialize builds a dictionary holding one step series built from the day data. The report reads
 * ChartData and AverageVibratorySnoreIndex when it starts rendering. Dispose clears that
 * dictionary and sets it to null.
 */
namespace CalveLin.ActiveReports.Therapy.Trend{
    using C1.Win.C1Chart;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers;

    /// <summary>
    /// Summary description for TrendReportVibratorySnoreIndexLogic.
    /// </summary>
    internal class VibratorySnoreIndexReportLogic : TherapyDataReportLogic{                        
        #region Initialization
        public VibratorySnoreIndexReportLogic(TherapyDataReportLogic logic) : base(logic){                    
        }
 
        #endregion
        
        #region Properties
        private bool disposed;        
        /// <summary>
        /// Null until Initialize runs and again after Dispose; the report adds no series while it
        /// is null.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;
        
        public IDictionary<string, ChartDataSeries> ChartData {
            get {
                return this.chartData;
            }
        }
        
        public float AverageVibratorySnoreIndex {
            get {
                return GetFloatStatistic(StatisticType.VibratorySnoreIndex);
            }
        }
        #endregion
        
        protected override void Initialize() {
            base.Initialize();
            
            chartData = new Dictionary<string, ChartDataSeries>();

            // add the chart data to the source list
            ChartDataSeries vibratorySnoreIndex = CreateStepChartDataSeries("VibratorySnoreIndex", RDL.Day.GetVibratorySnoreIndex());
            // Keyed by the series label, so adding a second series with the same label would make
            // Add throw.
            chartData.Add(vibratorySnoreIndex.Label, vibratorySnoreIndex);
        }
        
        protected override void Dispose(bool disposing){
            // The flag turns repeated calls into no-ops; the finally block marks disposal and
            // calls the base even if clearing throws.
            if(!this.disposed){
                try{
                    if(disposing){
                        if(chartData != null) {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }finally{
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

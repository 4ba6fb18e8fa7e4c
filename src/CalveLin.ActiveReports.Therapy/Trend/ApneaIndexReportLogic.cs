/*
 * Builds the single apnea index series and its matching average for a trend graph, choosing the
 * source by the type of the parent report logic. BiPapAutoSVAdvancedReportLogic,
 * BiPapAutoSV4ReportLogic and MerlinReportLogic parents plot the obstructed-airway apnea index,
 * and every other parent plots the overall apnea index. AverageAHI is read from the statistics on
 * each access. Dispose empties the series dictionary so that ChartData returns null.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// Defines the <see cref="ApneaIndexReportLogic" />.
    /// </summary>
    internal class ApneaIndexReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Defines the disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Defines the chartData.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApneaIndexReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic<see cref="TherapyDataReportLogic"/>.</param>
        public ApneaIndexReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the ChartData.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData => this.chartData;

        /// <summary>
        /// Gets or sets the AverageApneaIndex.
        /// </summary>
        public float AverageApneaIndex { get; set; }

        /// <summary>
        /// Gets the AverageAHI.
        /// </summary>
        public float AverageAHI => this.GetFloatStatistic(StatisticType.ApneaHypopneaIndex);

        /// <summary>
        /// The Dispose.
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return at once. On the first call, the finally block still runs
            // base.Dispose even if clearing the dictionary throws.
            if (this.disposed)
            {
                return;
            }

            try
            {
                if (disposing && (this.chartData != null))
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

        /// <summary>
        /// The Initialize.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // ChartData stays null until this line runs.
            this.chartData = new Dictionary<string, ChartDataSeries>();

            ChartDataSeries chartData = null;
            // These two parents and MerlinReportLogic plot the same obstructed-airway index but
            // take different statistics as the average: ObstructiveApneaIndex here and
            // AvgObstructedAirwayApneaIndex for Merlin.
            if ((this.Parent is BiPapAutoSVAdvancedReportLogic) || (this.Parent is BiPapAutoSV4ReportLogic))
            {
                chartData = this.CreateStepChartDataSeries("ApneaIndex", this.RDL.Day.GetObstructedAirwayApneaIndex());
                this.AverageApneaIndex = this.GetFloatStatistic(StatisticType.ObstructiveApneaIndex);
            }
            else if (this.Parent is MerlinReportLogic)
            {
                chartData = this.CreateStepChartDataSeries("ApneaIndex", this.RDL.Day.GetObstructedAirwayApneaIndex());
                this.AverageApneaIndex = this.GetFloatStatistic(StatisticType.AvgObstructedAirwayApneaIndex);
            }
            else
            {
                // Any other parent, including a null one, uses the overall apnea index and its
                // statistic.
                chartData = this.CreateStepChartDataSeries("ApneaIndex", this.RDL.Day.GetApneaIndex());
                this.AverageApneaIndex = this.GetFloatStatistic(StatisticType.ApneaIndex);
            }

            // The series is keyed by the label that CreateStepChartDataSeries assigned; the
            // dictionary is new, so this single Add meets no duplicate.
            this.chartData.Add(chartData.Label, chartData);
        }
    }
}

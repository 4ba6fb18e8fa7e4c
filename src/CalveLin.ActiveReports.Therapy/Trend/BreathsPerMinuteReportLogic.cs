using System.Collections.Generic;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Supplies the breath-rate step series and the average, minimum and maximum values for
    /// BreathsPerMinuteReport.
    /// </summary>
    internal class BreathsPerMinuteReportLogic : TherapyDataReportLogic
    {
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:BreathsPerMinuteReportLogic"/> class
        /// </summary>
        public BreathsPerMinuteReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the chart data
        /// </summary>
        /// <value>The chart data</value>
        public IDictionary<string, C1.Win.C1Chart.ChartDataSeries> ChartData { get; private set; }

        /// <summary>
        /// Gets the Breath rate (bpm)
        /// </summary>
        /// <value>The Breath rate (bpm)</value>
        public float AverageBreathRate
        {
            get
            {
                return GetFloatStatistic(CalveLin.ActiveReports.DataContainers.StatisticType.BreathRate);
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not to show the current backup rate setting.
        /// The value is shown only when the parent is the BiPAPautoSV report.
        /// </summary>
        public bool ShowCurrentBackupRateSetting
        {
            // True only when the parent logic is a BiPAPautoSVReportLogic.
            get { return this.Parent is BiPAPautoSVReportLogic; }
        }

        /// <summary>
        /// In V60 users can set Low breath rate, this helps to set the value
        /// </summary>
        public float MinimumBreathRate { get; private set; }

        /// <summary>
        /// In V60 users can set High breath rate, this helps to set the value
        /// </summary>
        public float MaximumBreateRate { get; private set; }

        /// <summary>
        /// Perform derived class specific initialization
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            ChartData = new Dictionary<string, C1.Win.C1Chart.ChartDataSeries>();

            IDictionary<System.DateTime, float> breathRates;

            // Plot line between Low and High breathrate hence
            // for V60 we require intermediate data
            if ((this.Parent is VentReportLogic) && (!this.Parent.HasASVData))
            {
                // A vent parent without ASV data uses the vent log's breath rates. Its own minimum
                // and maximum then drive the low and high fields.
                var ventLog = (VentReportLogic)this.Parent;
                breathRates = ventLog.BreathRate;

                this.MinimumBreathRate = GetMinimumValue(breathRates);
                this.MaximumBreateRate = GetMaximumValue(breathRates);
            }
            else
            {
                breathRates = RDL.Day.GetBreathRate();
                // -1 tells the report to hide the low-rate row and keep the backup-rate row as it
                // is.
                this.MinimumBreathRate = -1;
                this.MaximumBreateRate = -1;
            }

            //Note: The chart data series is considered a step type because the ScatterPlot type
            // was found to slow down unit testing by almost a minute due to the number of bitmap
            // and/or metafiles generated.  By using step type the performance was improved by using
            // less images.
            var stepChart = CreateStepChartDataSeries("BreathRate", breathRates);
            // The series label is the key. A second series with the same label would make Add
            // throw.
            ChartData.Add(stepChart.Label, stepChart);
        }

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls no-ops. The finally block still marks
            // the object disposed and disposes the base class if clearing throws.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (ChartData != null)
                        {
                            ChartData.Clear();
                            ChartData = null;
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
    }
}

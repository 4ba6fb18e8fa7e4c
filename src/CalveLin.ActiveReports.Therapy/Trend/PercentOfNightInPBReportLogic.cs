using System.Collections;
using System.Collections.Generic;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using C1.Win.C1Chart;

using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.DataParsing.Common;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Report logic for the Percent of Night in PB.
    /// </summary>
    internal class PercentOfNightInPBReportLogic : TherapyDataReportLogic
    {
        #region Member data
        /// <summary>
        /// Indicates if this object has been disposed or not.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Chart data.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Flag to show average percent of night in pb.
        /// </summary>
        private bool showAveragePercentOfNightInPB;
        #endregion

        /// <summary>
        /// Construct a Percent of Night In PB report logic from an existing report logic.
        /// </summary>
        /// <param name="logic">the logic that was already constructed.</param>
        public PercentOfNightInPBReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        #region Accessor implementations
        /// <summary>
        /// Gets the Chart Data.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        /// <summary>
        /// Gets the flag to determine if percent of night in pb should be shown.
        /// </summary>
        public bool ShowAveragePercentOfNightInPB
        {
            get { return showAveragePercentOfNightInPB; }
        }

        /// <summary>
        /// Gets the Average Percentage Of Night In PB statistic
        /// </summary>
        public float AveragePercentOfNightInPB
        {
            get { return GetFloatStatistic(StatisticType.AvgNightPB); }
        }
        #endregion

        /// <summary>
        /// Initializes the report logic.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            chartData = new Dictionary<string, ChartDataSeries>();

            // Pct of night in PB
            ChartDataSeries data = CreateStepChartDataSeries("PctOfNightInPB", RDL.Day.GetPctNightPB());
            // The series is keyed by its label, and Dictionary.Add throws on a repeated key, so
            // this method must run only once per instance.
            chartData.Add(data.Label, data);

            // Determine if we should show the average percent of night in pb statistic
            if (this.Parent.HasStatistic(StatisticType.AvgNightPB))
            {
                this.showAveragePercentOfNightInPB = true;
            }
        }

        /// <summary>
        /// Dispose this class.
        /// </summary>
        /// <param name="disposing">Explicit call or garbage collection.</param>
        protected override void Dispose(bool disposing)
        {
            // After the first call, further calls do nothing.
            if (!this.disposed)
            {
                 try
                 {
                    if (disposing)
                     {
                        if (null != chartData)
                        {
                            // After disposal ChartData returns null, so readers of it have to
                            // check for null.
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // Inside finally so the flag is set and the base class is disposed even if
                    // clearing the chart data throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

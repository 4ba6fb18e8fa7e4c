/*
 * Prepares the data shown by VariableBreathingIndexReport. Initialize builds a dictionary holding
 * one step series, made from RDL.Day.GetVibratorySnoreIndex() and keyed by its label. The average
 * is fetched through the base class's statistic lookup. Dispose clears and drops the dictionary,
 * after which ChartData returns null.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;
using CalveLin.ActiveReports.DataContainers;
using C1.Win.C1Chart;

#endregion //Using Directives
namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class VariableBreathingIndexReportLogic: TherapyDataReportLogic
    {
        #region Local Variables

        /// <summary>
        /// Null until Initialize runs and again after disposal; the report checks for null before
        /// reading it.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;
        private bool disposed = false;

        #endregion //Local Variables

        public VariableBreathingIndexReportLogic(TherapyDataReportLogic logic) :
            base(logic)
        {
        }

        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        public float AverageVariableBreathingIndex
        {
            get { return GetFloatStatistic(StatisticType.AverageVariableBreathingIndex); }
        }

        #region Private Member Functions

        protected override void Initialize()
        {
            ChartDataSeries chartDataSeries;

            base.Initialize();

            chartData = new Dictionary<string, ChartDataSeries>();
            chartDataSeries = CreateStepChartDataSeries("VariableBreathingIndex", RDL.Day.GetVibratorySnoreIndex());
            // Dictionary.Add throws on a duplicate key, so a second series with the same label
            // would fail here.
            chartData.Add(chartDataSeries.Label, chartDataSeries);
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing; the finally block still marks
            // disposal and calls the base class even if clearing throws.
            if (!disposed)
            {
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

                    // Call base class to ensure everything is properly disposed of.
                    base.Dispose(disposing);
                }
            }
        }

        #endregion //Private Member Functions
    }
}

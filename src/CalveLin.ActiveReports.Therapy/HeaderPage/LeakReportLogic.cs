/*
 * Builds the leak series for the leak chart section from per-day therapy statistics. Initialize,
 * after the base setup, reads the maximum, average and 90th percentile leak values from RDL.Day.
 * It keeps only those that CheckLeakStatisticSupported accepts and stores each as a step series
 * keyed by its label. ShowLeakData turns true once any series is stored, and ChartData is what
 * LeakReport plots. Dispose empties the dictionary once.
 */
using System;
using System.Collections.Generic;

using C1.Win.C1Chart;

using CalveLin.TherapyDataContainers;
using PTD = CalveLin.TherapyDataContainers.PTD;
using PSTD = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    //====================================================================================================//
    // class LeakReportLogic

    class LeakReportLogic : TherapyDataReportLogic
    {
        #region Private Members

        bool disposed = false;
        bool _showLeakData = false;
        /// <summary>
        /// Keyed by series label; null before Initialize and after disposal, so readers must allow
        /// for null.
        /// </summary>
        IDictionary<string, ChartDataSeries> chartData = null;

        #endregion

        #region Constructor

        public LeakReportLogic(TherapyDataReportLogic logic) :
            base(logic)
        {
        }

        #endregion

        #region Public Properties

        public IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        /// <summary>
        /// False unless Initialize stored at least one series; nothing here resets it to false.
        /// </summary>
        public bool ShowLeakData
        {
            get
            {
                return this._showLeakData;
            }
        }

        #endregion

        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new Dictionary<string, ChartDataSeries>();
            ChartDataSeries chartDataSeries;

            IDictionary<DateTime, float> maxLeaks = this.RDL.Day.GetMaxLeak();
            bool isMaxLeakPopulated = CheckLeakStatisticSupported(maxLeaks);

            if (isMaxLeakPopulated)
            {
                chartDataSeries = this.CreateStepChartDataSeries(Properties.Resources.LeakType_MaxLeak, maxLeaks);
                // Dictionary.Add throws if the label is already present, so the three resource
                // labels must differ.
                this.chartData.Add(chartDataSeries.Label, chartDataSeries);

                this._showLeakData = true;
            }

            var averageLeaks = this.RDL.Day.GetAverageLeak();
            bool isAvgLeakPopulated = CheckLeakStatisticSupported(averageLeaks);

            if (isAvgLeakPopulated)
            {
                chartDataSeries = this.CreateStepChartDataSeries(Properties.Resources.LeakType_AvgLeak, averageLeaks);
                this.chartData.Add(chartDataSeries.Label, chartDataSeries);

                this._showLeakData = true;
            }

            var ninetypctLeaks = this.RDL.Day.Get90percentLeak();
            bool is90pctLeakPopulated = CheckLeakStatisticSupported(ninetypctLeaks);

            if (is90pctLeakPopulated)
            {
                chartDataSeries = this.CreateStepChartDataSeries(Properties.Resources.LeakType_NinetyPctLeak, ninetypctLeaks);
                this.chartData.Add(chartDataSeries.Label, chartDataSeries);

                this._showLeakData = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops; the finally block sets it and
            // disposes the base even if clearing throws.
            if (!this.disposed)
            {
                try
                {
                    if (disposing && this.chartData != null)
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
        }

    }   // class LeakReportLogic
    //====================================================================================================//
}

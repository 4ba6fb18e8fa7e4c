/*
 * Supplies the data behind MinuteVentReport. On Initialize it builds one step-style chart series
 * of average minute ventilation. When the parent is a VentReportLogic without ASV data, it takes
 * the values from the parent and computes the high and low. Otherwise it reads them from the day
 * data and sets both extremes to -1, which the report treats as a signal to hide them. The average
 * comes from the stored statistics.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    using DataContainers;

    internal class MinuteVentReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Guards Dispose so that clearing and the base call happen once.
        /// </summary>
        bool disposed = false;

        #region SECTION - Constructors and Finalizers

        public MinuteVentReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        #endregion SECTION - Constructors and Finalizers


        #region SECTION - Property Members (defined alphabetically)

        public IDictionary<string, ChartDataSeries> ChartData { get; private set; }

        public float AverageMinuteVent
        {
            get { return GetFloatStatistic(StatisticType.AverageMinuteVent); }
        }

        public float MaximumMinuteVent { get; private set; }

        public float MinimumMinuteVent { get; private set; }
        #endregion SECTION - Property Members (defined alphabetically)


        #region SECTION - Overrides
        protected override void Initialize()
        {
            base.Initialize();

            // The dictionary is recreated on each Initialize, so earlier series are not carried
            // over.
            ChartData = new Dictionary<string, ChartDataSeries>();
            IDictionary<DateTime, Single> minuteVent;
            if (Parent is VentReportLogic && !Parent.HasASVData)
            {
                minuteVent = ((VentReportLogic)Parent).AvgMinuteVent;
                MaximumMinuteVent = GetMaximumValue(minuteVent);
                MinimumMinuteVent = GetMinimumValue(minuteVent);
            }
            else
            {
                minuteVent = RDL.Day.GetAvgMinuteVent();
                MaximumMinuteVent = -1;
                MinimumMinuteVent = -1;
            }
            ChartDataSeries avgMinuteVentSeries = CreateStepChartDataSeries("MinuteVent", minuteVent);
            // The series is keyed by its own label, so the report sees exactly one entry.
            ChartData.Add(avgMinuteVentSeries.Label, avgMinuteVentSeries);
        }

        /// <summary>
        /// The disposed flag and the base call sit in finally, so the base logic is released even
        /// if clearing throws. Later calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion SECTION - Overrides
    }
}

/*
 * Supplies the report's data: one step series of patient-triggered breath percentages keyed by
 * date, along with the average, minimum and maximum. Initialize picks the source. A
 * VentReportLogic parent without ASV data provides the series and a real minimum and maximum; any
 * other case reads the day data and reports -1 for both. Dispose empties the series dictionary
 * once.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;

    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.TherapyDataContainers;
    using CalveLin.ActiveReports.DataContainers;

    internal class PercentOfPatientTriggeredBreathsReportLogic : TherapyDataReportLogic
    {
        private bool disposed;

        public PercentOfPatientTriggeredBreathsReportLogic(TherapyDataReportLogic logic) :
            base(logic)
        {
        }

        /// <summary>
        /// Keyed by series label, and after Initialize it holds exactly one series.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData { get; private set; }

        public float AveragePercentOfPatientTriggeredBreaths
        {
            get
            {
                return this.GetFloatStatistic(StatisticType.PctPatientTriggeredBreaths);
            }
        }

        public float MinimumPctTriggeredBreaths { get; private set; }

        public float MaximumPctTriggeredBreaths { get; private set; }

        protected override void Initialize()
        {
            base.Initialize();

            this.ChartData = new Dictionary<string, ChartDataSeries>();

            IDictionary<DateTime, float> percentPatientTriggeredBreaths;

            // Only a vent parent without ASV data provides real minimum and maximum values. Every
            // other case falls back to the day data.
            if (this.Parent is VentReportLogic && !this.Parent.HasASVData)
            {
                percentPatientTriggeredBreaths = ((VentReportLogic)this.Parent).PctPatientTriggeredBreaths;
                this.MinimumPctTriggeredBreaths = this.GetMinimumValue(percentPatientTriggeredBreaths);
                this.MaximumPctTriggeredBreaths = this.GetMaximumValue(percentPatientTriggeredBreaths);
            }
            else
            {
                percentPatientTriggeredBreaths = this.RDL.Day.GetPctPatientTriggeredBreaths();
                // -1 tells the report to hide its high and low fields.
                this.MinimumPctTriggeredBreaths = -1;
                this.MaximumPctTriggeredBreaths = -1;
            }

            ChartDataSeries cds = CreateStepChartDataSeries("PctOfPatientTriggeredBreaths", percentPatientTriggeredBreaths);
            ChartData.Add(cds.Label, cds);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The finally block still marks the
        /// object disposed and calls the base class when clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            #region Body

            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.ChartData != null)
                        {
                            this.ChartData.Clear();
                            this.ChartData = null;
                        }
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }

            #endregion
        }
    }
}

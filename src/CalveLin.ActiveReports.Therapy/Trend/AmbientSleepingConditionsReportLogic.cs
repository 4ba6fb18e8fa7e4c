namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.DataContainers;

    /// <summary>
    /// Provides the data of the ambient sleeping conditions chart: the room temperature, in the report's unit of
    /// temperature, and the relative humidity of each day.
    /// </summary>
    internal class AmbientSleepingConditionsReportLogic : TherapyDataReportLogic
    {
        private bool disposed;

        private IDictionary<string, ChartDataSeries> chartData;

        public AmbientSleepingConditionsReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets the time weighted average relative humidity in percent, -1 without data.
        /// </summary>
        public float AverageHumidity
        {
            get { return GetTimeWeightedAverage(RDL.Day.GetAverageAmbientHumidity(), RDL.Day.GetConnectTimeDuration()); }
        }

        /// <summary>
        /// Gets the time weighted average room temperature in the report's unit of temperature, -1 without data.
        /// </summary>
        public float AverageRoomTemperature
        {
            // The average is taken in Celsius and converted afterwards, so a -1 result (no data)
            // reaches the caller as -1.
            get { return ToUnitOfTemperature(GetTimeWeightedAverage(RDL.Day.GetAverageAmbientTemperatureCelcius(), RDL.Day.GetConnectTimeDuration())); }
        }

        protected override void Initialize()
        {
            base.Initialize();

            this.chartData = new Dictionary<string, ChartDataSeries>();

            // The chart series is converted per day before it is built, so it uses the same unit
            // as AverageRoomTemperature.
            IDictionary<DateTime, float> temperatures = RDL.Day.GetAverageAmbientTemperatureCelcius().ToDictionary(day => day.Key, day => ToUnitOfTemperature(day.Value));
            ChartDataSeries series = CreateStepChartDataSeries("AverageAmbientTemperatureCelsius", temperatures);
            // Series are keyed by their label, and Add throws on a duplicate, so the two series
            // must end up with distinct labels.
            this.chartData.Add(series.Label, series);

            series = CreateStepChartDataSeries("AverageAmbientHumidity", RDL.Day.GetAverageAmbientHumidity());
            this.chartData.Add(series.Label, series);
        }

        /// <summary>
        /// Converts a temperature in degrees Celsius to the report's unit; a missing value (-1) stays as it is.
        /// </summary>
        private float ToUnitOfTemperature(float celsius)
        {
            // A negative input, including the -1 marker, is returned unchanged. Example: 20 °C
            // gives 20 * 9 / 5 + 32 = 68 °F.
            return UnitOfTemperature == UnitOfTemperature.Fahrenheit && celsius >= 0 ? (celsius * 9 / 5) + 32 : celsius;
        }

        protected override void Dispose(bool disposing)
        {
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
                    // This runs in finally so the flag is set and base disposal runs even if
                    // clearing throws; the flag turns repeat calls into no-ops.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.TherapyDataContainers.PSTD
{
    /// <summary>
    /// Histogram counters at one pressure, with the mode and source that recorded them (counters: V5).
    /// </summary>
    public class HistogramCounterAtPressureData
    {
        public HistogramCounterAtPressureData()
        {
        }

        public HistogramCounterAtPressureData(float pressure)
        {
            Pressure = pressure;
        }

        public float Pressure { get; set; }

        public TherapyModes TherapyMode { get; set; }

        public TherapyModeVariantFlags ModeVariant { get; set; }

        public DeviceDataSource DeviceDataSource { get; set; }
    }

    /// <summary>
    /// Base of the histogram counters at an oxygen saturation level (see V3).
    /// </summary>
    public class HistogramCountersAtOxygenSaturationData
    {
    }
}

namespace CalveLin.TherapyDataContainers.PSTD.V5
{
    /// <summary>
    /// A mode and data source span as stored from format version 5 on.
    /// </summary>
    public class DataModeSourceSpanV5 : DataModeSourceSpan
    {
    }

    /// <summary>
    /// Seconds counted at one pressure for each pressure kind (CPAP, IPAP, EPAP); for event histograms, the event counts.
    /// </summary>
    public class HistogramCounterAtPressureDataV5 : HistogramCounterAtPressureData
    {
        public float CpapCounterAtPressure { get; set; }

        public float IpapCounterAtPressure { get; set; }

        public float EpapCounterAtPressure { get; set; }
    }
}

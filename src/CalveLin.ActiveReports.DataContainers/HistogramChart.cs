namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The rows of the pressure histogram tables, per pressure kind. The histogram code keys its chart data by the
    /// names of these types ("CPAP", "IPAP", "EPAP"), as the enums of the same names in Therapy.DailyDetails.HistogramChart.
    /// </summary>
    public static class HistogramChart
    {
        public enum CPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, Snore, NRAH, ObstructedAirwayApnea, ClearAirwayApnea, Hypopnea, RERA, AHI }
        public enum IPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, Snore, NRAH, RERA, Hypopnea }
        public enum EPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, NRAH, ObstructedAirwayApnea, ClearAirwayApnea, Snore }
    }
}

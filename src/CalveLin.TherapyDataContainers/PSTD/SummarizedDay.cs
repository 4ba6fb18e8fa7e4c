namespace CalveLin.TherapyDataContainers.PSTD
{
    /// <summary>
    /// Base of a patient's summarized therapy data (the days: V4).
    /// </summary>
    public class PatientSummarizedTherapyData
    {
    }

    /// <summary>
    /// Base of one summarized therapy day (durations and statistics: V6).
    /// </summary>
    public class SummarizedDay
    {
    }

    /// <summary>
    /// The statistics a summarized day carries.
    /// </summary>
    public enum Statistics
    {
        MeanPressure,
        PeakPressure,
        PressureLE90Percent,
        AverageLeak,
        NinetyPercentLeak,
        TimeForLargeLeak,
        InAPNEAStart,
        DailyAHI
    }
}

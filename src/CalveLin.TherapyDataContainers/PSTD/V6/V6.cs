using System.Collections.Generic;

namespace CalveLin.TherapyDataContainers.PSTD.V6
{
    /// <summary>
    /// A session as stored from format version 6 on.
    /// </summary>
    public class SessionInfoV6 : SessionInfo
    {
    }

    /// <summary>
    /// One summarized therapy day: usage in seconds (-1 when not recorded) and the day's statistics.
    /// </summary>
    public class SummarizedDayV6 : SummarizedDay
    {
        public float BlowerTimeDuration { get; set; } = -1f;

        public float ConnectTimeDuration { get; set; } = -1f;

        /// <summary>
        /// The statistics the device summarized for the day.
        /// </summary>
        public IDictionary<Statistics, float> StatisticValues { get; set; } = new Dictionary<Statistics, float>();

        /// <summary>
        /// Gets a statistic of the day; false (and -1) when the day does not carry it.
        /// </summary>
        public bool GetSummarizedDayStatistic(Statistics statistic, out float value)
        {
            if (StatisticValues.TryGetValue(statistic, out value))
            {
                return true;
            }

            value = -1f;
            return false;
        }
    }
}

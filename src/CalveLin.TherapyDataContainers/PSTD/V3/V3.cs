using System;
using System.Collections.Generic;

namespace CalveLin.TherapyDataContainers.PSTD.V3
{
    /// <summary>
    /// A relative time value as stored from format version 3 on.
    /// </summary>
    public class RelativeTimeDataV3 : RelativeTimeData
    {
        public RelativeTimeDataV3()
        {
        }

        public RelativeTimeDataV3(TimeSpan relativeTime, TimeSpan duration, float value, EventLocationWithinSession locationLogged)
            : base(relativeTime, duration, value, locationLogged)
        {
        }
    }

    /// <summary>
    /// Equally spaced samples (one every Period seconds) starting at RelativeTime within the session and lasting Duration.
    /// </summary>
    public class RelativeTimePeriodicDataV3 : RelativeTimePeriodicData
    {
        public TimeSpan RelativeTime { get; set; }

        public TimeSpan Duration { get; set; }

        public float Period { get; set; }

        public List<float> PeriodicData { get; set; } = new List<float>();
    }

    /// <summary>
    /// An absolute stretch of time as stored from format version 3 on.
    /// </summary>
    public class AbsoluteTimeDurationV3 : AbsoluteTimeDuration
    {
    }

    /// <summary>
    /// Time (seconds) counted at one oxygen saturation level.
    /// </summary>
    public class HistogramCountersAtOxygenSaturationDataV3 : HistogramCountersAtOxygenSaturationData
    {
        public float CounterAtOximetryLevel { get; set; }
    }
}

using System;

namespace CalveLin.TherapyDataContainers.PSTD
{
    /// <summary>
    /// A value that holds from RelativeTime (since the session start) for Duration; a zero duration marks a point in time.
    /// </summary>
    public class RelativeTimeData
    {
        public RelativeTimeData()
        {
        }

        public RelativeTimeData(TimeSpan relativeTime, TimeSpan duration, float value, EventLocationWithinSession locationLogged)
        {
            RelativeTime = relativeTime;
            Duration = duration;
            Value = value;
            LocationLogged = locationLogged;
        }

        public TimeSpan RelativeTime { get; set; }

        public TimeSpan Duration { get; set; }

        public float Value { get; set; }

        public EventLocationWithinSession LocationLogged { get; set; }
    }

    /// <summary>
    /// A point of a stepped series to plot, with PlotRamp set where the step is drawn as a slope.
    /// </summary>
    public class RelativeTimeDataPlotWithRamp
    {
        public RelativeTimeDataPlotWithRamp(TimeSpan relativeTime, TimeSpan duration, float value)
        {
            RelativeTime = relativeTime;
            Duration = duration;
            Value = value;
        }

        public TimeSpan RelativeTime { get; set; }

        public TimeSpan Duration { get; set; }

        public float Value { get; set; }

        public bool PlotRamp { get; set; }
    }

    /// <summary>
    /// Base of a run of equally spaced samples within a session (see V3.RelativeTimePeriodicDataV3).
    /// </summary>
    public class RelativeTimePeriodicData
    {
    }

    /// <summary>
    /// A stretch of time given by its absolute start and its duration.
    /// </summary>
    public class AbsoluteTimeDuration
    {
        public DateTime AbsoluteDateTime { get; set; }

        public TimeSpan Duration { get; set; }
    }
}

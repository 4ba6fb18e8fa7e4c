using System;

namespace CalveLin.ActiveReports.Therapy.BL
{
    /// <summary>
    /// Class to calculate Pressure, Inspiratory Pressure, EPAP and leak averages
    /// </summary>
    internal class TimeWeightedValue
    {
        // Variable used to store total duration for all sessions
        private TimeSpan totalDuration;

        // Variable used to store total value for the sessions
        private float totalDurationValue;

        // Variable holding average values for the sessions
        private float averageValue;

        /// <summary>
        /// Constructor for initializing class variables used for data calculations
        /// </summary>
        public TimeWeightedValue()
        {
            // The value sum and average start at the float default of 0, so a new instance reports
            // all zeros until Add is called.
            totalDuration = TimeSpan.Zero;
        }

        /// <summary>
        /// Gets the total duration of all sessions
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return totalDuration;
            }
        }

        /// <summary>
        /// Gets the total duration value
        /// </summary>
        public float TotalDurationValue
        {
            get
            {
                return totalDurationValue;
            }
        }

        /// <summary>
        /// Gets the average value of all sessions
        /// </summary>
        public float AverageValue
        {
            get
            {
                return averageValue;
            }
        }

        /// <summary>
        /// Gets the average value rounded to the given number of decimal places
        /// </summary>
        /// <param name="decimalPlaces">no.of decimals to be rounded off</param>
        /// <returns>rounded average value</returns>
        public float GetRoundedAverageValue(int decimalPlaces)
        {
            // Math.Round on a double rounds midpoints to even and throws for decimalPlaces outside
            // 0 to 15.
            return (float)Math.Round((double)AverageValue, decimalPlaces);
        }

        /// <summary>
        /// API to calculate total duration and average values
        /// </summary>
        /// <param name="duration">Session duration</param>
        /// <param name="value">Sessions values</param>
        public void Add(TimeSpan duration, float value)
        {
            // Resetting result
            averageValue = 0;

            // Calculating total duration
            totalDuration = totalDuration +
                duration;

            // Calculating total value
            totalDurationValue = totalDurationValue +
                (float)duration.TotalSeconds * value;

            // Calculating average value
            if (totalDuration.TotalSeconds != 0)
            {
                // This is a time-weighted mean. For example, 60 s at 10 then 120 s at 4 gives (600
                // + 480) / 180 = 6. While the summed duration is zero, the average stays at the 0
                // set above.
                averageValue = totalDurationValue / (float)totalDuration.TotalSeconds;
            }
        }
    }
}

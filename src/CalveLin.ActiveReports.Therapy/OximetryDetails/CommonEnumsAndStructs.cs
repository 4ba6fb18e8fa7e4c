namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    using System;

    /// <summary>
    /// class to hold the constants
    /// </summary>
    internal static class OximetryRangeConstants
    {
        /// <summary>
        /// Constants for Range1
        /// </summary>
        public static class OximetryRange1Constants
        {
            /// <summary>
            /// Minimum Value
            /// </summary>
            public const int MinVal = 96;

            /// <summary>
            /// Maximum Value
            /// </summary>
            public const int MaxVal = 100;
        }

        /// <summary>
        /// Constants for Range2
        /// </summary>
        public static class OximetryRange2Constants
        {
            /// <summary>
            /// Minimum Value
            /// </summary>
            public const int MinVal = 90;

            /// <summary>
            /// Maximum Value
            /// </summary>
            public const int MaxVal = 95;
        }

        /// <summary>
        /// Constants for Range3
        /// </summary>
        public static class OximetryRange3Constants
        {
            /// <summary>
            /// Minimum Value
            /// </summary>
            public const int MinVal = 85;

            /// <summary>
            /// Maximum Value
            /// </summary>
            public const int MaxVal = 89;
        }

        /// <summary>
        /// Constants for Range4
        /// </summary>
        public static class OximetryRange4Constants
        {
            /// <summary>
            /// Minimum Value
            /// </summary>
            public const int MinVal = 80;

            /// <summary>
            /// Maximum Value
            /// </summary>
            public const int MaxVal = 84;
        }

        /// <summary>
        /// Constants for Range5
        /// </summary>
        public static class OximetryRange5Constants
        {
            /// <summary>
            /// Minimum Value
            /// </summary>
            public const int MinVal = 0;

            /// <summary>
            /// Maximum Value
            /// </summary>
            public const int MaxVal = 79;
        }
    }

    /// <summary>
    /// Enum to represent the Histogram Data Type
    /// </summary>
    internal enum OximetryHistogramType
    {
        /// <summary>
        /// Percent Time
        /// </summary>
        PercentTime,

        /// <summary>
        /// Actual Time
        /// </summary>
        ActualTime
    }

    /// <summary>
    /// enum to be used in Summary Histogram and Timetable
    /// </summary>
    internal enum OximetryRange
    {
        /// <summary>
        /// Oximetry Range 1
        /// </summary>
        Oximetry_Range1 = 1,

        /// <summary>
        /// Oximetry Range 2
        /// </summary>
        Oximetry_Range2 = 2,

        /// <summary>
        /// Oximetry Range 3
        /// </summary>
        Oximetry_Range3 = 3,

        /// <summary>
        /// Oximetry Range 4
        /// </summary>
        Oximetry_Range4 = 4,

        /// <summary>
        /// Oximetry Range 5
        /// </summary>
        Oximetry_Range5 = 5
    }
}

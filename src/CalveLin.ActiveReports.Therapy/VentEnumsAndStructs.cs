namespace CalveLin.ActiveReports.Therapy
{
    using System;

    /// <summary>
    /// Alarms set to show.
    /// </summary>
    internal enum ShowAlarms
    {
        /// <summary>
        /// Synchrony alarms.
        /// </summary>
        ShowSynchronyAlarms = 0,

        /// <summary>
        /// Synchrony plus alarms.
        /// </summary>
        ShowSynchronyPlusAlarms = 1,

        /// <summary>
        /// Harmony alarms.
        /// </summary>
        ShowHarmonyAlarms = 2,

        /// <summary>
        /// Merlin alarms.
        /// </summary>
        ShowMerlinAlarms = 3,

        /// <summary>
        /// Omnilab alarms.
        /// </summary>
        ShowOmnilabAlarms = 4,

        /// <summary>
        /// DS vent alarms.
        /// </summary>
        ShowDSVentAlarms = 5
    }

    /// <summary>
    /// Date range of a summary statistics entry.
    /// </summary>
    internal struct VentSummaryStatisticsDateList
    {
        /// <summary>
        /// Begin date.
        /// </summary>
        public DateTime BeginDate;

        /// <summary>
        /// End date.
        /// </summary>
        public DateTime EndDate;
    }

    /// <summary>
    /// Range used to group the summary statistics.
    /// </summary>
    internal enum VentSummaryStatisticsReportRange
    {
        /// <summary>
        /// By day.
        /// </summary>
        ByDay = 0,

        /// <summary>
        /// By week.
        /// </summary>
        ByWeek = 1,

        /// <summary>
        /// By month.
        /// </summary>
        ByMonth = 2,

        /// <summary>
        /// By quarter.
        /// </summary>
        ByQuarter = 3,

        /// <summary>
        /// By year.
        /// </summary>
        ByYear = 4
    }

    /// <summary>
    /// Values of a summary statistics entry.
    /// </summary>
    internal struct VentSummaryStatisticsValue
    {
        /// <summary>
        /// Date range.
        /// </summary>
        public VentSummaryStatisticsDateList DateList;

        /// <summary>
        /// Minimum value.
        /// </summary>
        public float MinValue;

        /// <summary>
        /// Maximum value.
        /// </summary>
        public float MaxValue;

        /// <summary>
        /// Average value.
        /// </summary>
        public float AvgValue;
    }
}

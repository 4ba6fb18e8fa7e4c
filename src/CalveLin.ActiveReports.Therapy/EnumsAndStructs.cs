namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using CalveLin.TherapyDataContainers.PSTD;

    /// <summary>
    /// Type of summary shown in the daily details.
    /// </summary>
    internal enum DailyDetailsSummaryType
    {
        /// <summary>
        /// Auto bi-level summary.
        /// </summary>
        AutoBiLevel = 0,

        /// <summary>
        /// Auto CPAP summary.
        /// </summary>
        AutoCPAP = 1,

        /// <summary>
        /// No summary.
        /// </summary>
        None = 2
    }

    /// <summary>
    /// Grouping used for the daily details.
    /// </summary>
    internal enum GroupDailyDetails
    {
        /// <summary>
        /// Grouped by days.
        /// </summary>
        ByDays = 0,

        /// <summary>
        /// Grouped by sessions.
        /// </summary>
        BySessions = 1,

        /// <summary>
        /// No grouping.
        /// </summary>
        None = 2
    }

    /// <summary>
    /// Session together with its actual start and end time.
    /// </summary>
    internal struct GroupSessionInfo
    {
        /// <summary>
        /// Actual start time of the session.
        /// </summary>
        public DateTime actualStartTime;

        /// <summary>
        /// Actual end time of the session.
        /// </summary>
        public DateTime actualEndTime;

        /// <summary>
        /// The session.
        /// </summary>
        public SessionInfo sessionInfo;
    }

    /// <summary>
    /// Section of the histogram.
    /// </summary>
    internal enum HistogramSection
    {
        /// <summary>
        /// Sleep therapy section.
        /// </summary>
        SleepTherapy = 0,

        /// <summary>
        /// Q series section.
        /// </summary>
        QSeries = 1,

        /// <summary>
        /// Nirvana section.
        /// </summary>
        Nirvana = 2,

        /// <summary>
        /// No section.
        /// </summary>
        None = 3
    }

    /// <summary>
    /// Component that reports its height.
    /// </summary>
    internal interface IComponentHeight
    {
        /// <summary>
        /// Gets the height of the component.
        /// </summary>
        float ComponentHeight { get; }
    }

    /// <summary>
    /// Graph component.
    /// </summary>
    internal interface IGraphComponent
    {
        /// <summary>
        /// Gets or sets a value indicating whether the X labels are shown.
        /// </summary>
        bool ShowXLabels { get; set; }
    }

    /// <summary>
    /// Type of leak.
    /// </summary>
    internal enum LeakType
    {
        /// <summary>
        /// Leak.
        /// </summary>
        Leak = 0,

        /// <summary>
        /// Large leak.
        /// </summary>
        LargeLeak = 1,

        /// <summary>
        /// Band without large leak.
        /// </summary>
        BandWithoutLL = 2,

        /// <summary>
        /// Unintended leak.
        /// </summary>
        UnintendedLeak = 3,

        /// <summary>
        /// Blower time.
        /// </summary>
        BlowerTime = 4
    }
}

using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The XPAP 5 mode logic class.
    /// </summary>
    internal class XPAP5ReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Defines the statistic group that is used for reporting summary data
        /// in the Native and Derived reports.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.VAUTO;
        /// <summary>
        /// Holds the value, whether this instance has already been disposed or not.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Holds all data mode spans for the XPAP 5 mode and the Native data source.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Initializes a new instance of the <see cref="XPAP5ReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public XPAP5ReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets a sorted list of data mode
        /// source spans.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Null until Initialize has run and again after Dispose.
            get { return this.modeSpans; }
        }

        /// <summary>
        /// Gets a value indicating whether [show leak report].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show leak report]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowLeakReport { get; private set; }

        /// <summary>
        /// Gets the active statistic group.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }

        /// <summary>
        /// Initializes this instance by calculating all statistics and assigning all member variables - to be used by overriding method in derived classes.
        /// </summary>
        protected override void Initialize()
        {
            // This method will work on the Initialize method
            base.Initialize();

            // Add Native data mode spans.
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // Every V5 native CPAP span is kept, whatever its therapy mode or source category.
                // The cast throws if the base list holds a span of another type.
                if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.PrfDeviceV5NativeCpap)
                {
                    // SortedList.Add throws ArgumentException if two spans share a StartDate.
                    this.modeSpans.Add(((DataModeSourceSpanV5)span).StartDate, span);
                }
            }

            // Must be set before the statistics block, because it decides whether any leak
            // statistics are built.
            this.ShowLeakReport = CheckLeakStatisticSupported(this.RDL.Day.GetAverageLeak());

            // Get average and max values.
            {
                // Leak statistics are built only when there is data and the average leak is
                // supported. Otherwise this group is never added, and the check also stops a
                // second Add of the same key.
                if (this.HasData && this.ShowLeakReport && !this.StatisticGroups.ContainsKey(activeStatisticGroup))
                {
                    IDictionary<StatisticType, ISummaryStatistic> statisticDictionary = new Dictionary<StatisticType, ISummaryStatistic>();
                    this.StatisticGroups.Add(activeStatisticGroup, statisticDictionary);
                    ISummaryStatistic value;
                    float valueAsFloat;

                    // The daily maximum leak is reported as its time-weighted average over connect
                    // time.
                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.GetMaxLeak(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<float>(StatisticType.MaxLeakMax, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.Get90percentLeak(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<float>(StatisticType.LeakP90, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.GetAverageLeak(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<float>(StatisticType.LeakAverage, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    // Large-leak time is reported as an average duration per day rather than a
                    // total.
                    TimeSpan valueAsTimeSpan = GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<TimeSpan>(StatisticType.TimeInLargeLeak, valueAsTimeSpan);
                    statisticDictionary.Add(value.StatisticType, value);
                }
            }
        }

        /// <summary>
        /// Diposes the overriden object, close all handles and frees up resources.
        /// </summary>
        /// <param name="disposing">A value indicating whether the Dispose function has been called.</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the base is disposed only once.
            if (this.disposed)
            {
                return;
            }

            try
            {
                if (disposing)
                {
                    if (this.modeSpans != null)
                    {
                        this.modeSpans.Clear();
                        this.modeSpans = null;
                    }
                }
            }
            finally
            {
                // In finally so the flag is set and the base is disposed even if clearing the list
                // throws.
                this.disposed = true;

                // Call base class implementation.
                base.Dispose(disposing);
            }
        }
    }
}

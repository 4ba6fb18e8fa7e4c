using System;
using System.Collections.Generic;
using System.Linq;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;

namespace CalveLin.TherapyDataContainers.Base
{
    /// <summary>
    /// A patient's summarized therapy data over the requested dates: the per-day series (Day), the per-session
    /// series (Session) and the spans of therapy mode and data source they come from.
    /// All times are on the therapy-day axis: clock time minus SleepTimeOfDayOffset, so a time's Date is its therapy day.
    /// </summary>
    public class PatientSummarizedTherapyDataView
    {
        private PstdvDayAccessor day;
        private PstdvSessionAccessor session;

        public PatientSummarizedTherapyDataView()
        {
            Day = new PstdvDayAccessor();
            Session = new PstdvSessionAccessor();
        }

        public PstdvDayAccessor Day
        {
            get { return day; }
            set
            {
                day = value;
                day.View = this;
            }
        }

        public PstdvSessionAccessor Session
        {
            get { return session; }
            set
            {
                session = value;
                session.View = this;
            }
        }

        public PstdvRequestedDate RequestedStartDate { get; set; } = new PstdvRequestedDate();

        public PstdvRequestedDate RequestedEndDate { get; set; } = new PstdvRequestedDate();

        /// <summary>
        /// The clock time at which a therapy day starts.
        /// </summary>
        public TimeSpan SleepTimeOfDayOffset { get; set; }

        public CalveLin.ActiveReports.DataContainers.DeviceRxInteraction DeviceRxInteraction { get; set; }

        public bool HasVentData { get; set; }

        public bool HasSuperComplianceData { get; set; }

        public bool HasOximetryData { get; set; }

        public bool HasAutoCpapData { get; set; }

        public bool HasAutoBiLevelData { get; set; }

        /// <summary>
        /// Whether a therapy day lies within the requested dates; a requested date that is not set does not bound it.
        /// </summary>
        internal bool IsRequestedDay(DateTime date)
        {
            return (RequestedStartDate.Day == default(DateTime) || date.Date >= RequestedStartDate.Day.Date)
                && (RequestedEndDate.Day == default(DateTime) || date.Date <= RequestedEndDate.Day.Date);
        }

        /// <summary>
        /// The runs of requested therapy days whose last session had the same mode, variant and data source, keyed by their first day;
        /// EndDate is the run's last day. Built from the Day series LastOfDayTherapyModes, -ModeVariants and -DeviceDataSources.
        /// </summary>
        public SortedList<DateTime, DataModeSourceSpan> ModeDataSourceSpansLastOfDay
        {
            get
            {
                var spans = new SortedList<DateTime, DataModeSourceSpan>();
                DataModeSourceSpanV5 span = null;
                foreach (DateTime date in Day.LastOfDayTherapyModes.Keys.Where(IsRequestedDay).OrderBy(d => d))
                {
                    TherapyModes mode = Day.LastOfDayTherapyModes[date];
                    TherapyModeVariantFlags variant;
                    if (!Day.LastOfDayModeVariants.TryGetValue(date, out variant))
                    {
                        variant = TherapyModeVariantFlags.None;
                    }

                    DeviceDataSource source;
                    if (!Day.LastOfDayDeviceDataSources.TryGetValue(date, out source))
                    {
                        source = DeviceDataSource.Unknown;
                    }

                    if (span != null && span.TherapyMode == mode && span.ModeVariant == variant && span.DeviceDataSource == source)
                    {
                        span.EndDate = date;
                        continue;
                    }

                    span = new DataModeSourceSpanV5
                    {
                        StartDate = date,
                        EndDate = date,
                        TherapyMode = mode,
                        ModeVariant = variant,
                        DeviceDataSource = source,
                        SourceCategory = DeviceDataFormatType.SourceCategoryType(source)
                    };
                    spans.Add(date, span);
                }

                return spans;
            }
        }
    }

    /// <summary>
    /// A requested report date.
    /// </summary>
    public class PstdvRequestedDate
    {
        public DateTime Day { get; set; }
    }

    /// <summary>
    /// Turns the stored maps of versioned containers into the maps of their base types that the accessors return.
    /// </summary>
    internal static class SeriesMap
    {
        public static IDictionary<DateTime, TOut> Convert<TIn, TOut>(IDictionary<DateTime, TIn> map, Func<TIn, TOut> convert)
        {
            var result = new SortedDictionary<DateTime, TOut>();
            foreach (KeyValuePair<DateTime, TIn> pair in map)
            {
                result.Add(pair.Key, convert(pair.Value));
            }

            return result;
        }

        public static SortedList<int, TOut> ByKey<TIn, TOut>(SortedList<int, TIn> list, Func<TIn, TOut> convert)
        {
            var result = new SortedList<int, TOut>(list.Count);
            foreach (KeyValuePair<int, TIn> pair in list)
            {
                result.Add(pair.Key, convert(pair.Value));
            }

            return result;
        }
    }
}

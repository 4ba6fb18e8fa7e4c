/*
 * Prepares the data behind a ventilator summary report. It keeps only the mode spans whose device
 * data source is in an accepted set, then picks a column granularity so the summary fits in at
 * most MaxSummaryColumns columns and builds one date bucket per column. For each statistic type it
 * computes a minimum, maximum and weighted average per bucket from per-day dictionaries fetched
 * through RDL.Day. Initialize must fill the filtered span list before VentSummaryList reads it to
 * set ReportRange and SummaryStatisticsDateList; the caller then calls LoadStatisticsValue per
 * statistic and bucket, which appends to VentStatisticsValues and may raise the two days-present
 * flags. CreateVentSessionDetails separately spreads sessions over calendar days into VentDetails
 * and keeps DetailDays within MaxDisplayDays, and Dispose empties the summary date lists before
 * the base class runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Encore.Utilities;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy
{
	/// <summary>
	/// Logic for calculating and accessing Therapy data for vent reports.
	/// </summary>
	internal class VentReportLogic : TherapyDataReportLogic
	{
        /// <summary>
        /// Initialial value of the statistics
        /// </summary>
        public const Single StatisticsInitialValue = -1f;

        /// <summary>
        /// Maximum columns allocated in vent summary report
        /// </summary>
        public const int MaxSummaryColumns = 12;

        /// <summary>
        /// Indicates whether the logic has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// list of summary statistics date list
        /// </summary>
        private IDictionary<VentSummaryStatisticsReportRange, IList<VentSummaryStatisticsDateList>> summaryStatisticsDateList;

        /// <summary>
        /// stores the statistics list for the vent
        /// </summary>
        private IDictionary<StatisticType, IList<VentSummaryStatisticsValue>> ventStatisticsValues;

        /// <summary>
        /// stores the sessioninfos
        /// </summary>
        private IDictionary<DateTime, IList<GroupSessionInfo>> ventDetails;

        /// <summary>
        /// Stores the mode span information
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Range of the report format
        /// </summary>
        private int reportRange;

        /// <summary>
        /// Indicates whether CPAP days are present
        /// </summary>
        private bool _isCPAPDaysPresent;

        /// <summary>
        /// Indicates whether IPAP or EPAP days are present
        /// </summary>
        private bool _isIPAPEPAPDaysPresent;

        /// <summary>
        /// calls the base class constructor
        /// </summary>
        /// <param name="logic">base class logic</param>
        public VentReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #region Publically Accessible Properties---------------------------------------------------

        /// <summary>
        /// gets the mode span information
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Returns the list built by Initialize, which holds only the accepted device data
            // sources and is keyed by span start date. Before Initialize has run, it yields an
            // empty list rather than null, so VentSummaryList and the day-bucket builder can
            // enumerate it without a null check. Initialize reads the unfiltered list through
            // base.ModeSpans instead.
            get
            {
                // Created lazily so the getter never returns null; Initialize later replaces this
                // instance with a fresh filtered list.
                if (this.modeSpans == null)
                {
                    this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
                }

                return this.modeSpans;
            }
        }
        
        /// <summary>
        /// Gets the list of summary statistics date list
        /// </summary>
        public IDictionary<VentSummaryStatisticsReportRange, IList<VentSummaryStatisticsDateList>> SummaryStatisticsDateList
        {
            // Holds the buckets from the last VentSummaryList call. Each build replaces the whole
            // dictionary, so it has at most one key, the range that was chosen, whose list has one
            // entry per report column in the order built. It is empty if no build has run or no
            // day fell inside the selection, and after Dispose the getter creates a new empty one.
            get
            {
                if (this.summaryStatisticsDateList == null)
                {
                    this.summaryStatisticsDateList = new Dictionary<VentSummaryStatisticsReportRange, IList<VentSummaryStatisticsDateList>>();
                }

                return this.summaryStatisticsDateList;
            }
        }

        /// <summary>
        /// Gets the vent statistics for the currently active patient
        /// </summary>
        public IDictionary<StatisticType, IList<VentSummaryStatisticsValue>> VentStatisticsValues
        {
            // One list per statistic type, with one value appended by each LoadStatisticsValue
            // call for that type. A list index matches a bucket index only when the caller loads
            // the buckets in order and once each.
            get
            {
                if (this.ventStatisticsValues == null)
                {
                    this.ventStatisticsValues = new Dictionary<StatisticType, IList<VentSummaryStatisticsValue>>();
                }

                return this.ventStatisticsValues;
            }
        }

        /// <summary>
        /// gets the flag indicating whether CPAP days are present
        /// </summary>
        public bool IsCPAPDaysPresent
        {
            // Starts false and is only ever set true. That happens in CalculateStatisticsValue
            // when StatisticsAverageEpapPressureSmall is computed for a connected day in Bipap or
            // SmallVPAP mode whose last data source is a small session-top or summary-top source.
            // The flag is therefore meaningful only after the statistics have been loaded, and
            // nothing shown here resets it.
            get
            {
                return (_isCPAPDaysPresent);
            }
        }
        /// <summary>
        /// gets the flag indicating whether IPAP or EPAP days are present
        /// </summary>
        public bool IsIPAPEPAPDaysPresent
        {
            // Set true when an EPAP-side or IPAP-side pressure statistic is computed for a
            // connected day in one of the listed bilevel, ASV, VAPS or custom modes. Like the CPAP
            // flag, it only reflects statistics already loaded and is never cleared here.
            get
            {
                return (_isIPAPEPAPDaysPresent);
            }
        }

        /// <summary>
        /// Gets the days of the report that had Hyponea events
        /// </summary>
        public virtual IList<DateTime> DaysWithHyponea
        {
            get
            {
                // The days are the keys of the hypopnea index dictionary, so a day appears
                // whenever it has an entry, even a value of zero. The explicit cast needs the
                // returned key collection to implement IList<DateTime>; if it does not, the cast
                // throws InvalidCastException at run time.
                return (IList<DateTime>)RDL.Day.GetHypopneaIndex().Keys;
            }
        }

        /// <summary>
        /// Gets the range of the report format
        /// </summary>
        public int ReportRange
        {
            get
            {
                // Holds 0 to 4 for day, week, month, quarter and year columns, matching the branch
                // VentSummaryList took. It stays 0 until that method runs.
                return this.reportRange;
            }
        }

        /// <summary>
        /// gets the session info list
        /// </summary>
        public IDictionary<DateTime, IList<GroupSessionInfo>> VentDetails
        {
            get
            {
                // Created lazily so it is never null; CreateVentSessionDetails discards it and
                // builds a new one on every call.
                if (this.ventDetails == null)
                {
                    this.ventDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }

                return this.ventDetails;
            }
        }

        /// <summary>
        /// Gets the summary day usage hour
        /// </summary>
        public virtual IDictionary<DateTime, Single> ConnectTimeDuration
        {
            // Per-day connect time. CalculateStatisticsValue uses it to skip days without a
            // positive value and as the weight of every non-count statistic. Like the forwarding
            // properties below, each read calls RDL.Day again, and a derived class may override
            // it.
            get { return RDL.Day.GetConnectTimeDuration(); }
        }

        /// <summary>
        /// Gets the therapy mode of last session data day.
        /// </summary>
        public virtual IDictionary<DateTime, TherapyModes> LastOfDayTherapyMode
        {
            // Drives which pressure dictionary, if any, serves a day for the EPAP and IPAP
            // statistic types.
            get { return RDL.Day.GetLastOfDayTherapyMode(); }
        }

        /// <summary>
        /// Gets the DeviceDataSource Enum of last session data day.
        /// </summary>
        public virtual IDictionary<DateTime, DeviceDataSource> LastOfDayDeviceDataSource
        {
            // Used together with the therapy mode to leave Bipap and SmallVPAP days out of EPAP
            // and IPAP when the source is a small session-top or summary-top source.
            get { return RDL.Day.GetLastOfDayDeviceDataSource(); }
        }

        /// <summary>
        /// Gets the Small Device Breath Rate per minute
        /// </summary>
        public virtual IDictionary<DateTime, Single> BreathRate
        {
            get
            {
                // Serves every breath-rate statistic alias in CalculateStatisticsValue, including
                // the one named for excluding zeros; zero values are still kept there because only
                // negative values are skipped.
                return RDL.Day.GetBreathRate();
            }
        }

        /// <summary>
        /// Gets the exhaled tidal volume for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> ExhaledTidalVolume
        {
            get { return RDL.Day.GetAvgExhaledTidalVolume(); }
        }
        /// <summary>
        /// Gets the patient triggered breathing percentage
        /// </summary>
        public virtual IDictionary<DateTime, Single> PctPatientTriggeredBreaths
        {
            get
            {
                return RDL.Day.GetPctPatientTriggeredBreaths();
            }
        }
        /// <summary>
        /// Gets the peak flow for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> PeakFlow
        {
            get { return RDL.Day.GetPeakFlow(); }
        }
        /// <summary>
        /// Gets the average minute ventilation for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> AvgMinuteVent
        {
            get { return RDL.Day.GetAvgMinuteVent(); }
        }

        /// <summary>
        /// Gets the CPAP Average Pressure {in cmH2O} (Units dependent on the property context)
        /// </summary>
        public virtual IDictionary<DateTime, Single> AvgCpapPressure
        {
            // Served for the EPAP and IPAP statistic types on SplitNasalPillow days, and for every
            // connected day of StatisticsAverageEpapPressureSmall.
            get { return RDL.Day.GetAverageCpapPressure(); }
        }
        /// <summary>
        /// Gets the average Epap pressure for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> AvgEpapPressure
        {
            // Served for the EPAP-side statistic types on listed bilevel-mode days, and on Bipap
            // or SmallVPAP days whose source is not a small top source.
            get { return RDL.Day.GetAvgEpapPressure(); }
        }

        /// <summary>
        /// Gets the Average Ipap pressure for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> AvgIpapPressure
        {
            // Mirror of the EPAP property for the IPAP-side statistic types, chosen by the same
            // mode and source rules.
            get { return RDL.Day.GetAvgIpapPressure(); }
        }

        /// <summary>
        /// Gets the patient disconnect count for the day. 
        /// </summary>
        public virtual IDictionary<DateTime, Single> PatientDiscoCount
        {
            // This count and the alarm counts below are given a fixed weight of 1 per connected
            // day in CalculateStatisticsValue, not a weight from connect time.
            get { return RDL.Day.GetPatientDiscoCount(); }
        }

        /// <summary>
        /// Gets the high pressure out count for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> HighPressureOutCount
        {
            get { return RDL.Day.GetHighPressureOutCount(); }
        }

        /// <summary>
        /// Gets the low pressure out count for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> LowPressureOutCount
        {
            get { return RDL.Day.GetLowPressureOutCount(); }
        }

        /// <summary>
        /// Gets the low minute ventliation count for the day. 
        /// </summary>
        public virtual IDictionary<DateTime, Single> LowMinuteVentCount
        {
            get { return RDL.Day.GetLowMinuteVentCount(); }
        }

        /// <summary>
        /// Gets the count of apnea alarm for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> ApneaAlarmCount
        {
            get { return RDL.Day.GetApneaAlarmCount(); }
        }

        /// <summary>
        /// Gets the low pressure support alarm count for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> LowPressureSupportCount
        {
            get { return RDL.Day.GetLowPressureSupportCount(); }
        }

        /// <summary>
        /// Gets the low tidal volume alarm count for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> LowTidalVolumeCount
        {
            get { return RDL.Day.GetLowTidalVolumeCount(); }
        }

        /// <summary>
        /// Gets the apnea event count for the day.
        /// </summary>
        public virtual IDictionary<DateTime, Single> ApneaCount
        {
            // Also serves the ApneasPerHour statistic type, which reads this raw daily count with
            // the fixed weight of 1.
            get { return RDL.Day.GetApneaCount(); }
        }
        /// <summary>
        /// Gets the all types of apnea minute averages
        /// </summary>
        public virtual IDictionary<DateTime, Single> ApneaIndex
        {
            get
            {
                return RDL.Day.GetApneaIndex();
            }
        }

        /// <summary>
        /// Gets the obstructed airway apnea minute averages
        /// </summary>
        public virtual IDictionary<DateTime, Single> ObstructedAirwayApneaIndex
        {
            get
            {
                return RDL.Day.GetObstructedAirwayApneaIndex();
            }
        }

        /// <summary>
        /// Gets the cleared airway apnea minute averages
        /// </summary>
        public virtual IDictionary<DateTime, Single> ClearAirwayApneaIndex
        {
            get
            {
                return RDL.Day.GetClearAirwayApneaIndex();
            }
        }

        /// <summary>
        /// Gets the hypopnae minute averages
        /// </summary>
        public virtual IDictionary<DateTime, Single> HypopneaIndex
        {
            get
            {
                return RDL.Day.GetHypopneaIndex();
            }
        }
        /// <summary>
        /// Gets the event index
        /// </summary>
        public virtual IDictionary<DateTime, Single> ApneaHypopneaIndex
        {
            // Serves the AHI aliases; unlike the count dictionaries, it is weighted by connect
            // time.
            get { return RDL.Day.GetAHI(); }
        }

        /// <summary>
        /// Gets the average leak of the day
        /// </summary>
        public virtual IDictionary<DateTime, Single> AverageLeak
        {
            // Also serves the LeakMax statistic type, which therefore reads the same daily average
            // as the average leak types.
            get { return RDL.Day.GetAverageLeak(); }
        }
        /// <summary>
        /// Gets the trend average unintentional leak,
        /// this divides the UnintentionalLeakSum by (Connected Time * 60),
        /// where UnintentionalLeakSum = TotalLeak - Auto Mask leak
        /// </summary>
        public virtual IDictionary<DateTime, Single> AverageUnintentionalLeak
        {
            get { return RDL.Day.GetTrendAverageUnintendedLeak(); }
        }
        #endregion
        #region Methods----------------------------------------------------------------------------
        /// <summary>
        /// gets the name of the statistic
        /// </summary>
        /// <param name="type">statistic type</param>
        /// <returns>name of the statistic</returns>
        public string GetStatisticName(StatisticType type)
        {
            // Creates a SummaryStatistic for the type on each call just to read its
            // StatisticDescription.
            SummaryStatistic<Single> statistic = new SummaryStatistic<Single>(type);
            return statistic.StatisticDescription;
        }

        /// <summary>
        /// Initialize the data structure here
        /// </summary>
        protected override void Initialize()
        {
            // Base initialization runs first, so whatever it sets up is in place when
            // base.ModeSpans is enumerated below.
            base.Initialize();

            // Replaces any earlier list, so running Initialize again does not keep old spans or
            // hit keys already present.
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            // Reads base.ModeSpans, not this.ModeSpans, because the override returns the filtered
            // list being built here.
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // Each span is cast to DataModeSourceSpanV5 to read its DeviceDataSource, and a
                // span of any other type makes the cast throw InvalidCastException. Sources not
                // listed fall to the default case and are left out of the report.
                switch (((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).DeviceDataSource)
                {
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SmallSessionTop:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SmallSessionTopWithLeak:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SmallSessionTopWithoutLeak:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SmallSummary:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SmallSummaryTop:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.LargeSessionTop:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.LargeSummary:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.LargeSummaryTop:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SpO2Session:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.MobileOSCARDeviceSession:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.MobileOSCARSummaryData:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.V5:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SYMPH:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.CAIRO:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.SynchronyPlusTidalVolume:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.Transport3CPAP3VS:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.YodaSynchronyPlus:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.ClinicalYodaSynchronyPlus:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.StrPlus:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.Stellar:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.PR_600T:
                    case CalveLin.TherapyDataContainers.Base.DeviceDataSource.TrilogyC:
                        {
                            // Keyed by start date, so later enumeration is chronological.
                            // SortedList.Add throws ArgumentException if two accepted spans share
                            // a start date.
                            modeSpans.Add(((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate, span);                            
                            break;
                        }
                    default:
                        break;                      
                }
            }
        }

        /// <summary>
        /// create date list entry for the whole range and insert into dictionary
        /// </summary>
        protected void VentSummaryList()
        {
            // A DateTime.MinValue start makes the other overload derive the range from the mode
            // spans; that overload replaces the MaxValue end as soon as one span exists.
            this.VentSummaryList(DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// create date list entry for given date and insert into dictionary
        /// </summary>
        /// <param name="startDate">start date from which you take the date range</param>
        /// <param name="endDate">end date</param>
        protected void VentSummaryList(DateTime startDate, DateTime endDate)
        {
            // isFirst lets the first span overwrite both sentinel bounds; diffInDays collects the
            // day count that decides whether day columns fit.
            bool isFirst = true;
            double diffInDays = 0;

            // calculate the startdate and enddate
            if (startDate == DateTime.MinValue)
            {
                // This runs only when no explicit start is given. The range widens to the earliest
                // span start and latest span end, while diffInDays sums each span's own
                // Utility.DateDiff day count, so gaps between spans add nothing and overlapping
                // spans count twice. With no spans the loop does nothing, diffInDays stays 0 and
                // the by-day branch runs over an empty span list, leaving
                // SummaryStatisticsDateList empty.
                foreach (var span in this.ModeSpans.Values)
                {
                    // The first span seeds both bounds, replacing MinValue and MaxValue; the
                    // comparisons below can then only widen them.
                    if (isFirst)
                    {
                        startDate = ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate;
                        endDate = ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate;
                        isFirst = false;
                    }

                    if (((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate <= startDate)
                    {
                        startDate = ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate;
                    }

                    if (((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate >= endDate)
                    {
                        endDate = ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate;
                    }

                    diffInDays += Utility.DateDiff(Utility.DatePart.Day, ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate, ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate);
                }
            }
            else
            {
                // An explicit range uses its own day difference.
                diffInDays = Utility.DateDiff(Utility.DatePart.Day, startDate, endDate);
            }

            // Granularities are tried from finest to coarsest, and the first whose column count
            // fits in MaxSummaryColumns (12) wins. Example: a range from the 10th of one month to
            // the 20th of the third month after it spans about 100 days, too many for days, and
            // some 15 Sunday-aligned weeks, too many for weeks. It touches 4 month starts, so
            // reportRange becomes 2 and monthly buckets are built.
            if (diffInDays <= VentReportLogic.MaxSummaryColumns)
            {
                this.reportRange = 0;
                // Day columns come from the mode spans, limited to the parent's selection window,
                // not from startDate and endDate; those only decide that days fit.
                this.BuildVentSummaryDateList(VentSummaryStatisticsReportRange.ByDay, this.ModeSpans);
            }
            else if (this.CalculateTotalTime(startDate, endDate, VentSummaryStatisticsReportRange.ByWeek) <= VentReportLogic.MaxSummaryColumns)
            {
                this.reportRange = 1;
                this.BuildVentSummaryDateList(VentSummaryStatisticsReportRange.ByWeek, startDate, endDate);
            }
            else if (this.CalculateTotalTime(startDate, endDate, VentSummaryStatisticsReportRange.ByMonth) <= VentReportLogic.MaxSummaryColumns)
            {
                this.reportRange = 2;
                this.BuildVentSummaryDateList(VentSummaryStatisticsReportRange.ByMonth, startDate, endDate);
            }
            else if (this.CalculateTotalTime(startDate, endDate, VentSummaryStatisticsReportRange.ByQuarter) <= VentReportLogic.MaxSummaryColumns)
            {
                this.reportRange = 3;
                this.BuildVentSummaryDateList(VentSummaryStatisticsReportRange.ByQuarter, startDate, endDate);
            }
            else
            {
                // Year is the fallback with no count check, so a very long range can produce more
                // than 12 year columns.
                this.reportRange = 4;
                this.BuildVentSummaryDateList(VentSummaryStatisticsReportRange.ByYear, startDate, endDate);
            }
        }

        /// <summary>
        /// loads the statistics value
        /// </summary>
        /// <param name="statisticType">statistics type</param>
        /// <param name="datelist">date list</param>
        protected void LoadStatisticsValue(StatisticType statisticType, VentSummaryStatisticsDateList datelist)
        {
            // The field is initialized directly, as the VentStatisticsValues getter does, so the
            // method works whether or not the property was read first.
            if (this.ventStatisticsValues == null)
            {
                this.ventStatisticsValues = new Dictionary<StatisticType, IList<VentSummaryStatisticsValue>>();
            }

            // The first value for a type creates its list and later calls append, so loading the
            // same type and bucket twice yields two entries.
            if (!this.ventStatisticsValues.ContainsKey(statisticType))
            {
                IList<VentSummaryStatisticsValue> list = new List<VentSummaryStatisticsValue>();
                VentSummaryStatisticsValue value = this.CalculateStatisticsValue(statisticType, datelist);
                list.Add(value);
                this.ventStatisticsValues.Add(statisticType, list);
            }
            else
            {
                VentSummaryStatisticsValue value = this.CalculateStatisticsValue(statisticType, datelist);
                this.ventStatisticsValues[statisticType].Add(value);
            }
        }

        /// <summary>
        /// create session list informations
        /// </summary>
        /// <param name="sessions">session info list</param>
        protected void CreateVentSessionDetails(IList<SessionInfo> sessions)
        {
            // Initialize the dictionary
            this.ventDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();

            DateTime startDate, endDate;

            // The previous details are discarded on each call. Each session is cast to
            // SessionInfoV6, and only the date parts of its start and end times decide which
            // calendar days it covers.
            foreach (var session in sessions)
            {
                startDate = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)session).StartTime.Date;
                endDate = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)session).EndTime.Date;

                // A session crossing midnight normally counts on its start and end days. The last
                // day is dropped when the session ends exactly at midnight, or when only one
                // display day is allowed. Example: 22:00 to 06:00 next day gives two days, while
                // 20:00 to 00:00 next day gives one.
                if (endDate > startDate)
                {
                    if (this.MaxDisplayDays == 1 || (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)session).EndTime.TimeOfDay == TimeSpan.Zero))
                    {
                        endDate = endDate.AddDays(-1);
                    }
                }

                // The count is inclusive, so a start and end on the same date give 1.
                int numberOfDays = (endDate - startDate).Days + 1;

                for (int j = 0; j < numberOfDays; j++)
                {
                    DateTime currentDay = startDate.AddDays(j);

                    // Each entry covers one midnight to the next and carries the whole session, so
                    // a two-day session appears in both days' lists with the same sessionInfo.
                    GroupSessionInfo sessionInfo = new GroupSessionInfo { actualStartTime = currentDay, actualEndTime = currentDay.AddDays(1), sessionInfo = session };

                    IList<GroupSessionInfo> sessionresult;
                    // Sessions for a day already present are always appended. A new day is created
                    // only while fewer than MaxDisplayDays days exist, so the first days met in
                    // session order are kept and later new days are dropped. With MaxDisplayDays
                    // at zero, no day is ever added.
                    if (this.ventDetails.TryGetValue(currentDay, out sessionresult))
                    {
                        sessionresult.Add(sessionInfo);
                    }
                    else
                    {
                        if (this.ventDetails.Count < this.MaxDisplayDays)
                        {
                            sessionresult = new List<GroupSessionInfo> { sessionInfo };
                            this.ventDetails.Add(currentDay, sessionresult);
                        }
                    }

                    // DetailDays keeps the latest days instead. While it has room, a new day is
                    // added and duplicates are skipped; once it holds exactly MaxDisplayDays
                    // entries, a later day evicts the earliest. Example with a limit of 2 and days
                    // 1, 2, 3 in that order: after day 3 it holds 2 and 3. This method never
                    // clears DetailDays, so days from earlier calls count toward the limit.
                    if (this.MaxDisplayDays != 0)
                    {
                        if (this.DetailDays.Count < this.MaxDisplayDays || this.DetailDays.Contains(currentDay))
                        {
                            if (!this.DetailDays.Contains(currentDay))
                            {
                                this.DetailDays.Add(currentDay);
                            }
                        }
                        else if (this.DetailDays.Count == this.MaxDisplayDays && currentDay > this.DetailDays.Min())
                        {
                            DateTime minDate = this.DetailDays.Min();
                            this.DetailDays.Remove(minDate);
                            this.DetailDays.Add(currentDay);
                        }
                    }
                }
            }
        }
        #endregion

        #region Private methods--------------------------------------------------------------------

        /// <summary>
        /// build a list of vent summary date list for a given date range
        /// </summary>
        /// <param name="reportRange">date range</param>
        /// <param name="startDate">start date of the content</param>
        /// <param name="endDate">end date of the content</param>
        private void BuildVentSummaryDateList(VentSummaryStatisticsReportRange reportRange, DateTime startDate, DateTime endDate)
        {
            // Each build replaces the dictionary, so buckets from an earlier range choice are not
            // kept.
            this.summaryStatisticsDateList = new Dictionary<VentSummaryStatisticsReportRange, IList<VentSummaryStatisticsDateList>>();

            // This list object becomes the dictionary value on the first insert, so the later
            // indexer adds in each case go to the same list.
            IList<VentSummaryStatisticsDateList> dateList = new List<VentSummaryStatisticsDateList>();

            // Only ByWeek, ByMonth, ByQuarter and ByYear are handled, and only those cases advance
            // startDate, so this overload must be given one of them. Each pass snaps startDate
            // back to the start of its period, stores that period as one bucket and jumps to the
            // next period start. The first bucket may therefore begin before the requested start
            // and the last may end after endDate. Week, month and year buckets keep startDate's
            // time of day, while quarter starts are rebuilt at midnight.
            while (startDate <= endDate)
            {
                switch (reportRange)
                {
                    case VentSummaryStatisticsReportRange.ByWeek:
                        if (!this.summaryStatisticsDateList.ContainsKey(reportRange))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            // DayOfWeek counts Sunday as 0, so a Wednesday moves back 3 days;
                            // buckets run Sunday through Saturday inclusive.
                            vsDateList.BeginDate = startDate.AddDays(-(int)startDate.DayOfWeek);
                            vsDateList.EndDate = vsDateList.BeginDate.AddDays(7).AddDays(-1);
                            dateList.Add(vsDateList);
                            this.summaryStatisticsDateList.Add(reportRange, dateList);

                            // Stepping from the aligned Sunday rather than from startDate keeps
                            // every later bucket on a Sunday boundary with no overlap.
                            startDate = vsDateList.BeginDate.AddDays(7);
                        }
                        else
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = startDate.AddDays(-(int)startDate.DayOfWeek);
                            vsDateList.EndDate = vsDateList.BeginDate.AddDays(7).AddDays(-1);
                            this.summaryStatisticsDateList[reportRange].Add(vsDateList);

                            startDate = vsDateList.BeginDate.AddDays(7);
                        }
                        break;

                    case VentSummaryStatisticsReportRange.ByMonth:
                        if (!this.summaryStatisticsDateList.ContainsKey(reportRange))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            // Day n of a month moves back n - 1 days to the 1st. The end is the
                            // day before the next month's 1st, so AddMonths handles month length:
                            // 1st to 28th, 29th, 30th or 31st.
                            vsDateList.BeginDate = startDate.AddDays(-startDate.Day + 1);
                            vsDateList.EndDate = vsDateList.BeginDate.AddMonths(1).AddDays(-1);
                            dateList.Add(vsDateList);
                            this.summaryStatisticsDateList.Add(reportRange, dateList);

                            startDate = vsDateList.BeginDate.AddMonths(1);
                        }
                        else
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = startDate.AddDays(-startDate.Day + 1);
                            vsDateList.EndDate = vsDateList.BeginDate.AddMonths(1).AddDays(-1);
                            this.summaryStatisticsDateList[reportRange].Add(vsDateList);

                            startDate = vsDateList.BeginDate.AddMonths(1);
                        }
                        break;

                    case VentSummaryStatisticsReportRange.ByQuarter:
                        if (!this.summaryStatisticsDateList.ContainsKey(reportRange))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            // Quarter buckets start on the 1st of January, April, July or October
                            // and end the day before the date three months later.
                            vsDateList.BeginDate = this.GetQuartelyStartDate(startDate);
                            vsDateList.EndDate = this.GetQuarterlyEndDate(vsDateList.BeginDate);
                            dateList.Add(vsDateList);
                            this.summaryStatisticsDateList.Add(reportRange, dateList);

                            startDate = vsDateList.BeginDate.AddMonths(3);
                        }
                        else
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = this.GetQuartelyStartDate(startDate);
                            vsDateList.EndDate = this.GetQuarterlyEndDate(vsDateList.BeginDate);
                            this.summaryStatisticsDateList[reportRange].Add(vsDateList);

                            startDate = vsDateList.BeginDate.AddMonths(3);
                        }
                        break;

                    case VentSummaryStatisticsReportRange.ByYear:
                        if (!this.summaryStatisticsDateList.ContainsKey(reportRange))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            // DayOfYear is 1 on January 1, so this moves back to January 1; the
                            // bucket ends on December 31 of the same year.
                            vsDateList.BeginDate = startDate.AddDays(-startDate.DayOfYear + 1);
                            vsDateList.EndDate = vsDateList.BeginDate.AddYears(1).AddDays(-1);
                            dateList.Add(vsDateList);
                            this.summaryStatisticsDateList.Add(reportRange, dateList);

                            startDate = vsDateList.BeginDate.AddYears(1);
                        }
                        else
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = startDate.AddDays(-startDate.DayOfYear + 1);
                            vsDateList.EndDate = vsDateList.BeginDate.AddYears(1).AddDays(-1);
                            this.summaryStatisticsDateList[reportRange].Add(vsDateList);

                            startDate = vsDateList.BeginDate.AddYears(1);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// build a list of vent summary date list for a given date range
        /// </summary>
        /// <param name="reportRange">date range</param>
        private void BuildVentSummaryDateList(VentSummaryStatisticsReportRange reportRange, SortedList<DateTime, DataModeSourceSpan> modeSpans)
        {
            // A null span list is treated as empty, which leaves the dictionary with no ByDay key
            // at all.
            if (modeSpans == null)
            {
                modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            }

            this.summaryStatisticsDateList = new Dictionary<VentSummaryStatisticsReportRange, IList<VentSummaryStatisticsDateList>>();

            IList<VentSummaryStatisticsDateList> dateList = new List<VentSummaryStatisticsDateList>();

            DateTime startDate = new DateTime();

            // Each span is walked one day at a time from its start to its end, independently of
            // the others, so a day covered by two spans yields two buckets.
            foreach (var item in modeSpans.Values)
            {
                startDate = ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)item).StartDate;

                while (startDate <= ((CalveLin.TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)item).EndDate)
                {
                    if (!this.summaryStatisticsDateList.ContainsKey(reportRange))
                    {
                        // Only days inside the parent's selection window become buckets; days
                        // outside are still stepped over. The key is created with the first day
                        // that qualifies, which is why both branches build the same bucket.
                        if ((startDate >= this.Parent.SelectionStartDate) && (startDate <= this.Parent.SelectionEndDate))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = startDate;
                            // A day bucket runs from startDate, which keeps the span start's time
                            // of day, to one second short of 24 hours later, for example midnight
                            // to 23:59:59.
                            vsDateList.EndDate = startDate.AddDays(1).AddSeconds(-1);
                            dateList.Add(vsDateList);
                            this.summaryStatisticsDateList.Add(reportRange, dateList);
                        }

                        startDate = startDate.AddDays(1);
                    }
                    else
                    {
                        if ((startDate >= this.Parent.SelectionStartDate) && (startDate <= this.Parent.SelectionEndDate))
                        {
                            VentSummaryStatisticsDateList vsDateList = new VentSummaryStatisticsDateList();
                            vsDateList.BeginDate = startDate;
                            vsDateList.EndDate = startDate.AddDays(1).AddSeconds(-1);
                            this.summaryStatisticsDateList[reportRange].Add(vsDateList);
                        }

                        startDate = startDate.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// gets quartely start date
        /// </summary>
        /// <param name="date">given date</param>
        /// <returns>start date</returns>
        private DateTime GetQuartelyStartDate(DateTime date)
        {
            // Maps a month to the first month of its quarter in the same year: 1 to 3 give January
            // 1, 4 to 6 April 1, 7 to 9 July 1, and 10 to 12 October 1. For example, a date in May
            // gives April 1, and the result is always at midnight.
            int year = date.Year;
            int month = date.Month;

            // This default is replaced for every valid month, because the four ranges together
            // cover 1 to 12.
            DateTime startDate = new DateTime();

            if (month >= 1 && month <= 3)
            {
                startDate = new DateTime(year, 1, 1);
            }

            if (month >= 4 && month <= 6)
            {
                startDate = new DateTime(year, 4, 1);
            }

            if (month >= 7 && month <= 9)
            {
                startDate = new DateTime(year, 7, 1);
            }

            // The upper bound here is MaxSummaryColumns, whose value 12 equals the last month
            // number.
            if (month >= 10 && month <= VentReportLogic.MaxSummaryColumns)
            {
                startDate = new DateTime(year, 10, 1);
            }

            return startDate;
        }

        /// <summary>
        /// gets quarterly end date
        /// </summary>
        /// <param name="date">given date</param>
        /// <returns>end date</returns>
        private DateTime GetQuarterlyEndDate(DateTime date)
        {
            // Example: April 1 plus three months is July 1, and minus one day gives June 30.
            // Callers pass a quarter start from GetQuartelyStartDate.
            return date.AddMonths(3).AddDays(-1);
        }

        /// <summary>
        /// calulates the statistics value for the given statistics type and date
        /// </summary>
        /// <param name="statisticType">statistics type</param>
        /// <param name="datelist">date list</param>
        /// <returns>statitics value</returns>
        private VentSummaryStatisticsValue CalculateStatisticsValue(StatisticType statisticType, VentSummaryStatisticsDateList datelist)
        {
            // The three dictionaries that decide eligibility and pressure source are fetched once
            // before the loop; the statistic's own dictionary is fetched again for each eligible
            // day inside the switch.
            IDictionary<DateTime, float> connectTimeDuration = this.ConnectTimeDuration;

            IDictionary<DateTime, CalveLin.TherapyDataContainers.TherapyModes> lastOfDayTherapyMode = this.LastOfDayTherapyMode;
            IDictionary<DateTime, CalveLin.TherapyDataContainers.Base.DeviceDataSource> lastOfDayDeviceDataSource = this.LastOfDayDeviceDataSource;

            // These sentinels survive only if no day contributes, and the result then reports -1.
            float maxValue = float.MinValue;
            float minValue = float.MaxValue;

            // Collects each contributing day's value with its weight; its TotalDuration shows
            // below whether anything was added.
            CalveLin.ActiveReports.Therapy.BL.TimeWeightedValue values = new CalveLin.ActiveReports.Therapy.BL.TimeWeightedValue();

            // Steps one day at a time from BeginDate through EndDate inclusive. Week, month,
            // quarter and year buckets end at the same time of day as they start, so their last
            // day is included.
            for (DateTime day = datelist.BeginDate; day <= datelist.EndDate; day = day.AddDays(1))
            {
                // A null InactiveDays excludes no day; any day it contains is skipped entirely.
                if (this.InactiveDays == null || (this.InactiveDays != null && !this.InactiveDays.Contains(day)))
                {
                    // A day with no connect-time entry keeps -1 and, like a day with zero connect
                    // time, contributes nothing, even to the count statistics.
                    float duration = VentReportLogic.StatisticsInitialValue;

                    if (connectTimeDuration.ContainsKey(day))
                    {
                        duration = connectTimeDuration[day];
                    }

                    // A missing mode or source falls back to Unknown, which none of the pressure
                    // cases match, so such a day yields no pressure value.
                    CalveLin.TherapyDataContainers.TherapyModes mode = CalveLin.TherapyDataContainers.TherapyModes.Unknown;
                    CalveLin.TherapyDataContainers.Base.DeviceDataSource deviceDataSource = CalveLin.TherapyDataContainers.Base.DeviceDataSource.Unknown;

                    if (lastOfDayTherapyMode.ContainsKey(day))
                    {
                        mode = lastOfDayTherapyMode[day];
                    }

                    if (lastOfDayDeviceDataSource.ContainsKey(day))
                    {
                        deviceDataSource = lastOfDayDeviceDataSource[day];
                    }

                    if (duration > 0f)
                    {
                        IDictionary<DateTime, float> dataDictionary = null;
                        // Many statistic type aliases map to one per-day dictionary. Any type not
                        // listed leaves dataDictionary null, and the day adds nothing.
                        switch (statisticType)
                        {
                            case StatisticType.StatisticsAverageBreathRate:
                            case StatisticType.AvgBreathRate:
                            case StatisticType.BreathsPerMinute:
                            case StatisticType.BreathRateTimeWeightedAverageExcludingZeros:
                            case StatisticType.BreathRate:
                                dataDictionary = this.BreathRate;
                                break;
                            case StatisticType.StatisticsAveragePctPatientTriggeredBreaths:
                            case StatisticType.AvgPctPatientTriggeredBreaths:
                            case StatisticType.PercentTriggeredBreaths:
                            case StatisticType.PctPtTrigBreaths:
                            case StatisticType.PctPatientTriggeredBreaths:
                                dataDictionary = this.PctPatientTriggeredBreaths;
                                break;
                            case StatisticType.StatisticsAveragePeakFlow:
                            case StatisticType.AveragePeakFlow:
                            case StatisticType.AvgPeakFlow:
                                dataDictionary = this.PeakFlow;
                                break;
                            case StatisticType.StatisticsAverageExhaledTidalVolume:
                            case StatisticType.ExhaledTidalVolume:
                                dataDictionary = this.ExhaledTidalVolume;
                                break;
                            case StatisticType.StatisticsAverageCpapPressure:
                            case StatisticType.AvgEpapPressure:
                            case StatisticType.SmallSummaryDeviceTrendDataSignaturesPressureCmH2O:
                                //If the day in the boundary doesn't have mode CPAP, Set to N/A.
                                switch (mode)
                                {
                                    // SplitNasalPillow days read CPAP pressure. Bipap and
                                    // SmallVPAP days read EPAP unless the last source is a small
                                    // session-top or summary-top source, in which case the day is
                                    // left out. The listed bilevel modes read EPAP and raise the
                                    // IPAP/EPAP flag, and any other mode leaves the day out.
                                    case TherapyModes.SplitNasalPillow:
                                        dataDictionary = this.AvgCpapPressure;
                                        break;
                                    case CalveLin.TherapyDataContainers.TherapyModes.Bipap:
                                    case CalveLin.TherapyDataContainers.TherapyModes.SmallVPAP:
                                        switch (deviceDataSource)
                                        {
                                            case DeviceDataSource.SmallSessionTop:
                                            case DeviceDataSource.SmallSessionTopWithLeak:
                                            case DeviceDataSource.SmallSessionTopWithoutLeak:
                                            case DeviceDataSource.SmallSummaryTop:
                                                break;
                                            default:
                                                dataDictionary = this.AvgEpapPressure;
                                                break;
                                        }
                                        break;
                                    case TherapyModes.ASVFlexIPAP:
                                    case TherapyModes.iVAPS:
                                    case TherapyModes.AutoBipap:
                                    case TherapyModes.AutoBipapBSL:
                                    case TherapyModes.AutoBipapVAPS:
                                    case TherapyModes.CustomF760ASVAuto:
                                    case TherapyModes.CustomF760BackupRate:
                                    case TherapyModes.CustomF760NIV:
                                    case TherapyModes.CustomF760SpontBiPAP:
                                    case TherapyModes.CustomF760SpontTimedBiPAP:
                                    case TherapyModes.CustomF960ASVAuto:
                                    case TherapyModes.CustomF960BilevelS:
                                    case TherapyModes.CustomF960BilevelST:
                                    case TherapyModes.CustomF960BilevelT:
                                    case TherapyModes.CustomF960CPAPAuto:
                                    case TherapyModes.CustomF960CPAPChoice:
                                    case TherapyModes.CustomF960SplitNight:
                                    case TherapyModes.DeviceFirmwareUpdateBiLevel:
                                        dataDictionary = this.AvgEpapPressure;
                                        this._isIPAPEPAPDaysPresent = true;
                                        break;
                                }
                                break;
                            case StatisticType.StatisticsAverageIpapPressure:
                            case StatisticType.AvgIpapPressure:
                            case StatisticType.SmallSummaryDeviceTrendDataSignaturesPressureCmH2OTimes2:
                                //If the day in the boundary doesn't have mode CPAP, Set to N/A.
                                switch (mode)
                                {
                                    // Follows the same mode and source rules as the EPAP case
                                    // above, reading IPAP pressure in place of EPAP.
                                    case TherapyModes.SplitNasalPillow:
                                        dataDictionary = this.AvgCpapPressure;
                                        break;
                                    case CalveLin.TherapyDataContainers.TherapyModes.Bipap:
                                    case CalveLin.TherapyDataContainers.TherapyModes.SmallVPAP:
                                        switch (deviceDataSource)
                                        {
                                            case DeviceDataSource.SmallSessionTop:
                                            case DeviceDataSource.SmallSessionTopWithLeak:
                                            case DeviceDataSource.SmallSessionTopWithoutLeak:
                                            case DeviceDataSource.SmallSummaryTop:
                                                break;
                                            default:
                                                dataDictionary = this.AvgIpapPressure;
                                                break;
                                        }
                                        break;
                                    case TherapyModes.ASVFlexIPAP:
                                    case TherapyModes.iVAPS:
                                    case TherapyModes.AutoBipap:
                                    case TherapyModes.AutoBipapBSL:
                                    case TherapyModes.AutoBipapVAPS:
                                    case TherapyModes.CustomF760ASVAuto:
                                    case TherapyModes.CustomF760BackupRate:
                                    case TherapyModes.CustomF760NIV:
                                    case TherapyModes.CustomF760SpontBiPAP:
                                    case TherapyModes.CustomF760SpontTimedBiPAP:
                                    case TherapyModes.CustomF960ASVAuto:
                                    case TherapyModes.CustomF960BilevelS:
                                    case TherapyModes.CustomF960BilevelST:
                                    case TherapyModes.CustomF960BilevelT:
                                    case TherapyModes.CustomF960CPAPAuto:
                                    case TherapyModes.CustomF960CPAPChoice:
                                    case TherapyModes.CustomF960SplitNight:
                                    case TherapyModes.DeviceFirmwareUpdateBiLevel:
                                        dataDictionary = this.AvgIpapPressure;
                                        this._isIPAPEPAPDaysPresent = true;
                                        break;
                                }
                                break;
                            case StatisticType.StatisticsAverageEpapPressureSmall:
                                // This statistic reads CPAP pressure for every connected day. The
                                // mode check only records whether a Bipap or SmallVPAP day came
                                // from a small top source, which raises the CPAP-days flag.
                                dataDictionary = this.AvgCpapPressure;
                                switch (mode)
                                {
                                    case TherapyModes.Bipap:
                                    case TherapyModes.SmallVPAP:
                                        switch (deviceDataSource)
                                        {
                                            case DeviceDataSource.SmallSessionTop:
                                            case DeviceDataSource.SmallSessionTopWithLeak:
                                            case DeviceDataSource.SmallSessionTopWithoutLeak:
                                            case DeviceDataSource.SmallSummaryTop:
                                                this._isCPAPDaysPresent = true;
                                                break;
                                        }
                                        break;
                                }
                                break;
                            case StatisticType.StatisticsPatientDiscoCount:
                            case StatisticType.PatientDisconnectAlarmCount:
                                dataDictionary = this.PatientDiscoCount;
                                // Count statistics override the weight to 1 after the connect-time
                                // check. Each connected day then adds the same weight, however
                                // long the device was connected.
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsHighPressureOutCount:
                            case StatisticType.HighPressureAlarmCount:
                                dataDictionary = this.HighPressureOutCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsLowPressureOutCount:
                            case StatisticType.LowPressureAlarmCount:
                                dataDictionary = this.LowPressureOutCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsLowMinuteVentCount:
                            case StatisticType.LowMinuteVentAlarmCount:
                                dataDictionary = this.LowMinuteVentCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsApneaAlarmCount:
                            case StatisticType.ApneaAlarmCount:
                                dataDictionary = this.ApneaAlarmCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsLowPressureSupportCount:
                            case StatisticType.LowPressureSupportAlarmCount:
                                dataDictionary = this.LowPressureSupportCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsLowTidalVolumeCount:
                            case StatisticType.LowTidalVolumeAlarmCount:
                                dataDictionary = this.LowTidalVolumeCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsApneaCount:
                            case StatisticType.ApneaCount:
                            case StatisticType.ApneasPerHour:
                                // ApneasPerHour reads the same raw daily count with the same fixed
                                // weight.
                                dataDictionary = this.ApneaCount;
                                duration = 1f;
                                break;
                            case StatisticType.StatisticsAverageLeak:
                            case StatisticType.AvgLeak:
                            case StatisticType.AverageLeak:
                            case StatisticType.LeakMax:
                                dataDictionary = this.AverageLeak;
                                break;
                            case StatisticType.StatisticsAverageMinuteVent:
                            case StatisticType.AvgMinuteVent:
                            case StatisticType.AverageMinuteVent:
                                dataDictionary = this.AvgMinuteVent;
                                break;
                            case StatisticType.StatisticsApneaHypopneaIndex:
                            case StatisticType.AHI:
                            case StatisticType.ApneaHypopneaIndex:
                                dataDictionary = this.ApneaHypopneaIndex;
                                break;
                            case StatisticType.StatisticsAverageUnintentionalLeak:
                            case StatisticType.AvgUnintendedLeak:
                            case StatisticType.AverageUnintentionalLeakTrend:
                                dataDictionary = this.AverageUnintentionalLeak;
                                break;
                            case StatisticType.ClearAirwayApneaIndex:
                            case StatisticType.CentralApneaIndex:
                                dataDictionary = this.ClearAirwayApneaIndex;
                                break;
                            case StatisticType.ObstructedAirwayApneaIndex:
                            case StatisticType.ObstructiveApneaIndex:
                                dataDictionary = this.ObstructedAirwayApneaIndex;
                                break;
                            case StatisticType.HypopneaIndex:
                                dataDictionary = this.HypopneaIndex;
                                break;
                            case StatisticType.ApneasIndex:
                                dataDictionary = this.ApneaIndex;
                                break;
                        }

                        if (dataDictionary != null)
                        {
                            // A day missing from the dictionary keeps -1, and like any negative
                            // value it is skipped below; zero is kept.
                            float value = VentReportLogic.StatisticsInitialValue;
                            if (dataDictionary.ContainsKey(day))
                            {
                                // Rounding to one decimal happens before the min, max and average
                                // see the value. For example, 12.34 becomes 12.3, and with
                                // Math.Round's default midpoint rule 7.25 becomes 7.2.
                                value = (float)Math.Round(dataDictionary[day], 1);
                            }

                            if (value >= 0f)
                            {
                                // The day's weight is passed as seconds: its connect-time value,
                                // or 1 for count statistics.
                                values.Add(TimeSpan.FromSeconds(duration), value);

                                if (value > maxValue)
                                {
                                    maxValue = value;
                                }

                                if (value < minValue)
                                {
                                    minValue = value;
                                }
                            }
                        }
                    }
                }
            }

            // The result copies the bucket's dates so each value can be matched to its column.
            VentSummaryStatisticsValue statisticsValue = new VentSummaryStatisticsValue();
            statisticsValue.DateList.BeginDate = datelist.BeginDate;
            statisticsValue.DateList.EndDate = datelist.EndDate;

            // -1 marks "no data" for max, min and average alike, matching the
            // StatisticsInitialValue sentinel.
            if (maxValue != float.MinValue)
            {
                statisticsValue.MaxValue = (float)Math.Round(maxValue, 1);
            }
            else
            {
                statisticsValue.MaxValue = -1;
            }

            if (minValue != float.MaxValue)
            {
                statisticsValue.MinValue = (float)Math.Round(minValue, 1);
            }
            else
            {
                statisticsValue.MinValue = -1;
            }

            // A zero total duration means no day was added, so there is nothing to average.
            if (values.TotalDuration == TimeSpan.Zero)
            {
                statisticsValue.AvgValue = -1;
            }
            else
            {
                // TimeWeightedValue rounds the average to one decimal.
                statisticsValue.AvgValue = values.GetRoundedAverageValue(1);
            }

            return statisticsValue;
        }

        /// <summary>
        /// Counts how many columns a range would need at the given granularity, using the same
        /// period alignment as BuildVentSummaryDateList. It starts from the period containing
        /// startDate and counts period starts up to endDate. Example for months: a start on the
        /// 15th of one month and an end within the month two later give starts in three months, so
        /// 3. ByDay and ByYear have no case and return 0.
        /// </summary>
        private int CalculateTotalTime(DateTime startDate, DateTime endDate, VentSummaryStatisticsReportRange reportRange)
        {
            int totalColumns = 0;
            DateTime nextDateList = new DateTime();

            switch (reportRange)
            {
                case VentSummaryStatisticsReportRange.ByWeek:
                    // A Wednesday start backs up 3 days to Sunday. For a range ending 20 days
                    // after that Wednesday, the Sundays fall 3 days before it and 4, 11 and 18
                    // days after, giving 4 columns.
                    nextDateList = startDate.AddDays(-(int)startDate.DayOfWeek);
                    while (nextDateList <= endDate)
                    {
                        totalColumns++;
                        nextDateList = nextDateList.AddDays(7);
                    }
                    break;

                case VentSummaryStatisticsReportRange.ByMonth:
                    nextDateList = startDate.AddDays(-startDate.Day + 1);
                    while (nextDateList <= endDate)
                    {
                        totalColumns++;
                        nextDateList = nextDateList.AddMonths(1);
                    }
                    break;

                case VentSummaryStatisticsReportRange.ByQuarter:
                    nextDateList = this.GetQuartelyStartDate(startDate);
                    while (nextDateList <= endDate)
                    {
                        totalColumns++;
                        nextDateList = nextDateList.AddMonths(3);
                    }
                    break;
            }

            return totalColumns;
        }
        #endregion

        #region IDisposable------------------------------------------------------------------------

        /// <summary>
        /// Override the Dispose(Boolean) method. Releases unmanaged and - 
        /// optionally - managed resources.
        /// </summary>
        /// <param name="disposing">indicates whether the resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing. Only the summary date lists are
            // emptied here; the statistics, session details and span list are not touched.
            if (!disposed)
            {
                // The finally block marks the object disposed and calls base.Dispose even if
                // clearing throws. When disposing is false, only those two steps run.
                try
                {
                    if (disposing)
                    {
                        // Code to dispose the managed resources.
                        if (this.summaryStatisticsDateList != null)
                        {
                            // Each bucket list is cleared before the dictionary, so a list
                            // reference obtained earlier from SummaryStatisticsDateList also
                            // appears empty.
                            foreach (IList<VentSummaryStatisticsDateList> item in this.summaryStatisticsDateList.Values)
                            {
                                item.Clear();
                            }

                            this.summaryStatisticsDateList.Clear();
                            // Once this is null, the SummaryStatisticsDateList getter would hand
                            // out a new empty dictionary.
                            this.summaryStatisticsDateList = null;
                        }
                    }
                }
                finally
                {
                    // Call the base class implementation.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

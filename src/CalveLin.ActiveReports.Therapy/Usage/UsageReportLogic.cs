/*
 * Builds the day-by-day and month-by-month data for a usage report over the selected date range.
 * Initialize walks each day from SelectionStartDate to SelectionEndDate, turns that day's blower
 * and mask-connect durations into ComplianceSession objects, and flags the day as excluded, as
 * having waveform data, or as not kept together with the interaction window it falls in. It then
 * cuts the same range into month spans, grouped two to an entry in a sorted dictionary. The
 * results are read through DNKDays, POUDays and UsageMonths, which stay null until Initialize
 * assigns them and are cleared and set to null again by Dispose.
 */
#region Namespace Declarations

using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PTD;

#endregion Namespace Declarations

namespace CalveLin.ActiveReports.Therapy.Usage
{
    /// <summary>
    /// Contains the logic to be used in Implementation.
    /// </summary>
    public class UsageReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// This is to check whether object is alreay dispose or not.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The list of dates on which the device was not kept
        /// </summary>
        private IList<DateTime> dnkDays;

        /// <summary>
        /// Collection of POUDays present in usage report.
        /// </summary>
        private IList<POUDay> _POUDays;

        /// <summary>
        /// The calendar data
        /// </summary>
        private SortedDictionary<int, IList<UsageMonth>> usageMonths;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Usage report logic constructor
        /// </summary>
        /// <param name="logic">Therapy data report logic</param>
        public UsageReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Collection of dates on which the device was not kept
        /// </summary>
        public IList<DateTime> DNKDays
        {
            get { return dnkDays; }
        }

        /// <summary>
        /// Collection of POUDays present in usage report.
        /// </summary>
        public IList<POUDay> POUDays
        {
            get { return this._POUDays; }
        }

        /// <summary>
        /// Keys count up from 1, one per block. Each value holds one or two UsageMonth entries,
        /// with Column 1 and then Column 2.
        /// </summary>
        internal SortedDictionary<int, IList<UsageMonth>> UsageMonths
        {
            get { return usageMonths; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Method to initialize tasks in initialize phase.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // New collections are created on each call, so running Initialize again replaces
            // earlier results instead of adding to them.
            dnkDays = new List<DateTime>();
            _POUDays = new List<POUDay>();

            usageMonths = new SortedDictionary<int, IList<UsageMonth>>();


            // Connect Time and Blower Time
            IDictionary<DateTime, IList<AbsoluteTimeDuration>> dictMaskOnTime = RDL.Day.GetConnectTimePOU();
            // The checks below use ContainsKey with the loop date, so a key matches only when it
            // equals that DateTime exactly, including any time part.
            IDictionary<DateTime, IList<AbsoluteTimeDuration>> dictBlowerTime = RDL.Day.GetBlowerTimePOU();
            SortedList<DateTime, List<PeriodicChannelTypes>> waveformDateToTypesMap = RDL.Day.GetWaveformTypesByDate();
            // Both ends of the range are included, so a range from 30 March to 1 April yields
            // three days.
            for (DateTime date = SelectionStartDate; date <= SelectionEndDate; date = date.AddDays(1.0)) // new date has to be assigned here, otherwise days will be skipped!
            {
                POUDay day = new POUDay(date);

                // The excluded flag is set independently of the checks that follow, so an excluded
                // day still gets its sessions or its not-kept flags.
                if (ExcludedDays != null)
                {
                    if (ExcludedDays.Contains(date))
                    {
                        day.Flags |= POUDay.POUDayFlags.ExcludedDay;
                    }
                }

                // Session Data
                if (dictBlowerTime.ContainsKey(date))
                {
                    // A day counts as kept whenever its date is a key in the blower data, even if
                    // the list under that key is empty.
                    foreach (AbsoluteTimeDuration absTimeDuration in dictBlowerTime[date])
                    {
                        // Each entry is cast to AbsoluteTimeDurationV3 to read its start time, so
                        // an entry of any other type throws InvalidCastException.
                        DateTime sessionStart = ((CalveLin.TherapyDataContainers.PSTD.V3.AbsoluteTimeDurationV3)absTimeDuration).AbsoluteDateTime;
                        // The end is the start plus the duration in seconds. For example, a start
                        // of 22:30 with a duration of 7.5 hours ends at 06:00 the next day, and
                        // the session still belongs to this day.
                        DateTime sessionEnd = sessionStart.AddSeconds(((CalveLin.TherapyDataContainers.PSTD.V3.AbsoluteTimeDurationV3)absTimeDuration).Duration.TotalSeconds);
                        ComplianceSession session = new ComplianceSession(sessionStart, sessionEnd, SessionType.Blower);
                        day.Sessions.Add(session);
                    }

                    // only blower sessions have mask connect information
                    if (dictMaskOnTime.ContainsKey(date))
                    {
                        // Mask-connect data is read only inside the blower branch, so connect
                        // entries for a date with no blower key are ignored.
                        foreach (AbsoluteTimeDuration absTimeDuration in dictMaskOnTime[date])
                        {
                            DateTime sessionStart = ((CalveLin.TherapyDataContainers.PSTD.V3.AbsoluteTimeDurationV3)absTimeDuration).AbsoluteDateTime;
                            DateTime sessionEnd = sessionStart.AddSeconds(((CalveLin.TherapyDataContainers.PSTD.V3.AbsoluteTimeDurationV3)absTimeDuration).Duration.TotalSeconds);
                            ComplianceSession session = new ComplianceSession(sessionStart, sessionEnd, SessionType.ConnectionTime);
                            day.Sessions.Add(session);
                        }
                    }

                    // Channel Data
                    if (waveformDateToTypesMap.ContainsKey(date))
                    {
                        // WaveformA sets the flow flag and WaveformC sets the pressure flag, and a
                        // day can carry both.
                        if (waveformDateToTypesMap[date].Contains(PeriodicChannelTypes.WaveformA))
                            day.Flags |= POUDay.POUDayFlags.ContainsFlowPatientData;
                        if (waveformDateToTypesMap[date].Contains(PeriodicChannelTypes.WaveformC))
                            day.Flags |= POUDay.POUDayFlags.ContainsPressurePatientData;
                    }
                }
                else // Day Not Kept
                {
                    // The date is recorded as not kept before the interaction checks run, so it
                    // stays in DNKDays whatever flag is added afterwards.
                    dnkDays.Add(date);
                    day.Flags |= POUDay.POUDayFlags.DayNotKept;

                    // The windows are tried in a fixed order: VIC90, then phone-in, then VIC. A
                    // match in either of the first two adds the day and continues, so at most one
                    // of these flags is set. The VIC check runs only when neither of the first two
                    // matched.
                    if (ComplianceVIC90Data != null)
                    {
                        //For VIC90
                        if ((date >= ComplianceVIC90Data.StartDate.Date) && (date <= ComplianceVIC90Data.EndDate.Date))
                        {
                            day.Flags |= POUDay.POUDayFlags.NonOverlappedExcludedDay;
                            _POUDays.Add(day);
                            continue;
                        }
                    }

                    // Interactions - compliance - VIC
                    if (PhoneInData != null)
                    {
                        // PhoneIn Interaction
                        if ((date >= PhoneInData.TherapyStartDate.Date) && (date <= PhoneInData.InteractionTime.Date))
                        {
                            day.Flags |= POUDay.POUDayFlags.TherapyStartAfterDay;
                            _POUDays.Add(day);
                            continue;
                        }
                    }
                    // There is no continue here, so a day that matches this window still goes
                    // through the common Add below.
                    if (ComplianceVICData != null)
                    {
                        // VIC Interaction
                        if ((date >= ComplianceVICData.StartDateFromDevice.Date) && (date <= ComplianceVICData.InteractionTime.Date))
                        {
                            day.Flags |= POUDay.POUDayFlags.TherapyStartAfterDay;
                        }
                    }
                }

                // Every path adds the day exactly once, so POUDays holds one entry per day in the
                // range.
                _POUDays.Add(day);
            }

            // monthCount alternates between 1 and 2 and becomes the column number. For example, a
            // range from 15 January to 10 April gives key 1 with the spans 15–31 January and all
            // of February, and key 2 with all of March and 1–10 April.
            int calIndex = 0;
            int monthCount = 1;
            IList<UsageMonth> month = new List<UsageMonth>();
            for (DateTime mStart = SelectionStartDate; mStart <= SelectionEndDate;)
            {
                // Each span runs to the last day of its month and is cut short at
                // SelectionEndDate. The first span starts at SelectionStartDate, even when that
                // falls mid-month.
                DateTime mEnd = new DateTime(mStart.Year, mStart.Month, DateTime.DaysInMonth(mStart.Year, mStart.Month));
                if (mEnd > SelectionEndDate)
                    mEnd = SelectionEndDate;
                UsageMonth mnth = new UsageMonth();
                mnth.MonthStart = mStart;
                mnth.MonthEnd = mEnd;
                mnth.Column = monthCount;
                month.Add(mnth);
                // Once a second column has been filled, the pair is stored under the next key, a
                // new list is started and the column goes back to 1.
                if (monthCount == 2)
                {
                    calIndex++;
                    usageMonths.Add(calIndex, month);
                    month = new List<UsageMonth>();
                    monthCount--;
                }
                else
                {
                    monthCount++;
                }
                mStart = mEnd.AddDays(1); // new date has to be assigned here, otherwise months will be added several times!
            }
            // An odd number of months leaves one span behind. For example, a range from 15 January
            // to 10 March stores March alone under key 2.
            if (month.Count > 0)
            {
                calIndex++;
                usageMonths.Add(calIndex, month);
            }
        }

        /// <summary>
        /// Dispose disposable objects created for Usage module.
        /// </summary>
        /// <param name="disposing">True - Dispose all managed and unmanaged resources.
        /// False - Dispose only unmanged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing.
            if (!disposed)
            {
                try
                {
                    // The lists are emptied only when disposing is true. The finally block sets
                    // the flag and calls base.Dispose even if clearing throws.
                    if (disposing)
                    {
                        if (usageMonths != null)
                        {
                            foreach (IList<UsageMonth> month in usageMonths.Values)
                            {
                                // Each inner month list is emptied before the outer dictionary is
                                // cleared and dropped.
                                month.Clear();
                            }
                            usageMonths.Clear();
                            usageMonths = null;
                        }

                        if (dnkDays != null)
                        {
                            dnkDays.Clear();
                            dnkDays = null;
                        }

                        if (this._POUDays != null)
                        {
                            this._POUDays.Clear();
                            this._POUDays = null;
                        }

                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion Methods
    }
}

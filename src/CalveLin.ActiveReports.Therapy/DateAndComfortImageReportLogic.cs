/*
 * Supplies a report section with a title, a formatted start-to-end date range and an optional
 * therapy-mode image. The three constructors fill the shared fields _startDate, _endDate and
 * _flexImage in different ways. The first copies the selection range and image from the base
 * logic. The second narrows the range to one day's sessions and picks the image from the last
 * session's mode through SetFlexType. The third takes an explicit range and leaves the image null.
 * ReportDateRange and DaysFirstFlexType only read those fields, so they reflect whichever
 * constructor ran.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// Report Logic for the DTR Date and Comfort Picture section
    /// </summary>
    internal class DateAndComfortImageReportLogic : TherapyDataReportLogic
    {
        #region Private Member Variables
        /// <summary>
        /// Makes Dispose reach the base dispose only once for each instance.
        /// </summary>
        private bool disposed;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Image for the therapy mode. It can be null, for example when the mode reaches the
        /// default case in SetFlexType or when the range was given explicitly.
        /// </summary>
        private Bitmap _flexImage;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="title"></param>
        public DateAndComfortImageReportLogic(TherapyDataReportLogic logic, string title) : base(logic)
        {
            Title = title;
            // The range and image start from the base logic's selection. The day-based constructor
            // chains here and then overwrites all three fields.
            _startDate = SelectionStartDate;
            _endDate = SelectionEndDate;

            _flexImage = FlexImage;
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="title"></param>
        /// <param name="dayInfoDate"></param>
        /// <param name="sessionInfos"></param>
        public DateAndComfortImageReportLogic(TherapyDataReportLogic logic, string title, DateTime dayInfoDate, List<GroupSessionInfo> sessionInfos) : this(logic,title)
        {
            DateTime end = DateTime.MinValue;
            DateTime start = DateTime.MaxValue;

            // Requires a non-empty list whose entries hold SessionInfoV6. An empty list throws at
            // index 0, and any other type throws on the cast. If the first session began before
            // the day's date, start is clamped to midnight of that date; otherwise the session's
            // own start time is kept. Example: for day D, a session starting at 23:00 on D-1 gives
            // start = D 00:00.
            if (((SessionInfoV6)sessionInfos[0].sessionInfo).StartTime.Date < dayInfoDate.Date)
            {
                start = dayInfoDate.Date;                              
            }
            else
            {
                start = ((SessionInfoV6)sessionInfos[0].sessionInfo).StartTime;
            }

            SessionInfo lastSessionInfo;
            // Both branches take the last element; with one session it is also the first.
            if (sessionInfos.Count > 1)
            {
                int lastIndex = sessionInfos.Count - 1;
                lastSessionInfo = sessionInfos[lastIndex].sessionInfo;
            }
            else
            {
                lastSessionInfo = sessionInfos[0].sessionInfo;
            }

            // Compares with dayInfoDate itself, including any time part. An end on a later date is
            // cut back to midnight of that end date; otherwise the exact end time is kept.
            // Example: for day D at 00:00, a session ending at 06:00 on D+1 gives end = D+1 00:00.
            if (((SessionInfoV6)lastSessionInfo).EndTime.Date > dayInfoDate)
            {
                end = ((SessionInfoV6)lastSessionInfo).EndTime.Date;             
            }
            else
            {
                end = ((SessionInfoV6)lastSessionInfo).EndTime;
            }

            // Both bounds are shifted by the patient's start-of-day hour, whichever branch chose
            // them. Example: with StartOfDayHour 12, a start of D 00:00 becomes D 12:00 and an end
            // of D+1 00:00 becomes D+1 12:00. An unclamped start at 22:15 becomes 10:15 the next
            // day.
            _endDate = end.AddHours(logic.PatientDemographics.StartOfDayHour);
            _startDate = start.AddHours(logic.PatientDemographics.StartOfDayHour);

            // Runs last, so the image it picks replaces the one copied by the chained constructor.
            SetFlexType(sessionInfos);
        }

        /// <summary>
        /// Simple Constructor
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="title"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public DateAndComfortImageReportLogic(TherapyDataReportLogic logic, string title, DateTime startDate, DateTime endDate)
            : base(logic)
        {
            Title = title;
            // No image is set here, so DaysFirstFlexType returns null for instances built this
            // way.
            _startDate = startDate;
            _endDate = endDate;
        }

        /// <summary>
        /// Chooses the image from the TherapyMode of the last session in the list. An empty list
        /// leaves _flexImage unchanged. Several modes share one image, and any mode not listed sets
        /// it to null.
        /// </summary>
        private void SetFlexType(List<GroupSessionInfo> sessionInfos)
        {
            if (sessionInfos.Count > 0)
            {
                // The cast sits outside the try block, so a session of another type throws to the
                // caller instead of being logged.
                TherapyModes mode = ((SessionInfoV6)sessionInfos[sessionInfos.Count - 1].sessionInfo).TherapyMode;
                try
                {
                    switch (mode)
                    {
                        case TherapyModes.VPAPS:
                        case TherapyModes.VPAPTI:
                        case TherapyModes.VPAPSPAW:
                        case TherapyModes.BILEVEL_ASTS:
                        case TherapyModes.BILEVEL_STTS:
                        case TherapyModes.VPAPSST:
                            _flexImage = Resources.BiFlex;
                            break;
                        case TherapyModes.CPAPCFLEX:
                        case TherapyModes.CPAPAFLEX:
                        case TherapyModes.WHISPER_LINK:
                        case TherapyModes.CPAPPLUSAUTO:
                            _flexImage = Resources.CFlex;
                            break;
                        case TherapyModes.AUTOSV_PLUS:
                        case TherapyModes.AUTOSV_ESDT:
                            _flexImage = Resources.AFlex;
                            break;
                        case TherapyModes.PFLEX:
                            _flexImage = Resources.P_Flex;
                            break;
                        case TherapyModes.BILEVEL_CHILDTS:
                        case TherapyModes.CHILDS9VPAP:
                        case TherapyModes.AUTOSV_ESDTPLUS:
                        case TherapyModes.AUTOSV_ESDTPSST:
                            _flexImage = Resources.AutoSV;
                            break;
                        case TherapyModes.VPAPST:
                        case TherapyModes.CPAPPLUSCFLEX:
                            _flexImage = Resources.CFlexPlus; 
                            break;
                        case TherapyModes.EZEXHALE:
                            _flexImage = Resources.Flex;
                            break;
                        default:
                            _flexImage = null;
                            break;

                    }
                }
                catch (Exception e)
                {
                    // An exception raised inside the switch, such as while loading a resource, is
                    // logged with the mode and swallowed. _flexImage then keeps its earlier value.
                    Encore.Logger.Log.LogError("Error retrieving flex image for mode: " + mode, e, GetType());
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Inherited Initialization method
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Accessor to the flex bitmap (can be null)
        /// </summary>
        public Bitmap DaysFirstFlexType
        {
            get { return _flexImage; }
        }

        /// <summary>
        /// The start date/time and end date/time
        /// </summary>
        public string ReportDateRange
        {
            get
            {
                // Formats both bounds with the current culture's short date and short time
                // patterns, joined by " - ".
                return string.Format("{0} {1} - {2} {3}",
                    _startDate.ToShortDateString(), _startDate.ToShortTimeString(),
                    _endDate.ToShortDateString(), _endDate.ToShortTimeString());
            }
        }

        /// <summary>
        /// The Title of the DTR.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Base implementation of Dispose.  Should be overridden by subclasses
        /// that manage expensive/dispose-able objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This class holds nothing of its own to release. It only records disposal and
            // forwards to the base, so a second call does nothing here.
            if (!disposed)
            {
                try
                {
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

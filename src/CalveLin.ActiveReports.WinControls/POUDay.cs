using System;
using System.Collections.Generic;

// The pattern-of-use data drawn by CalveLin.ActiveReports.WinControls.PouCtrl. It lives in the DataContainers namespace
// because UsageReportLogic, which builds it, sees it only through `using CalveLin.ActiveReports.DataContainers;`.
namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// Which time a compliance session measures.
    /// </summary>
    public enum SessionType
    {
        /// <summary>The blower ran.</summary>
        Blower,

        /// <summary>The mask was connected (on the patient).</summary>
        ConnectionTime
    }

    /// <summary>
    /// One period of use within a day of the pattern of use.
    /// </summary>
    public class ComplianceSession
    {
        public ComplianceSession(DateTime start, DateTime end, SessionType type)
        {
            Start = start;
            End = end;
            Type = type;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }

        public SessionType Type { get; private set; }
    }

    /// <summary>
    /// One day (row) of the pattern of use: its sessions and what kind of day it is.
    /// </summary>
    public class POUDay
    {
        /// <summary>
        /// What kind of day it is; a day can be several of these at once.
        /// </summary>
        [Flags]
        public enum POUDayFlags
        {
            None = 0,
            ExcludedDay = 1,
            DayNotKept = 2,
            BestThirty = 4,
            TherapyStartAfterDay = 8,
            NonOverlappedExcludedDay = 16,
            ContainsFlowPatientData = 32,
            ContainsPressurePatientData = 64
        }

        public POUDay(DateTime date)
        {
            Date = date.Date;
            Sessions = new List<ComplianceSession>();
        }

        public DateTime Date { get; private set; }

        public POUDayFlags Flags { get; set; }

        public IList<ComplianceSession> Sessions { get; private set; }
    }
}

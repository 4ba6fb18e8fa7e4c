using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PTD;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// What the host gives a templated therapy report: the patient, the template, the display options and the data.
    /// </summary>
    public class TherapyReportSettings
    {
        public ReportTemplate ReportTemplate { get; set; }

        public Patient Patient { get; set; }

        public DeviceInfo DeviceData { get; set; }

        /// <summary>
        /// The patient's summarized therapy data.
        /// </summary>
        public PatientSummarizedTherapyDataView View { get; set; }

        /// <summary>
        /// The patient therapy device data (alarms and SD card rates).
        /// </summary>
        public PatientTherapyDeviceData PTD { get; set; }

        public string SoftwareVersion { get; set; }

        public double MinimumComplianceHours { get; set; }

        public UnitOfPressure UnitOfPressure { get; set; }

        public UnitOfTemperature UnitOfTemperature { get; set; }

        public LeakDisplayed LeakDisplayed { get; set; }

        public int MaxDisplayDays { get; set; }

        public bool UseNHSNumber { get; set; }

        public bool IncludeInactiveDays { get; set; }

        public bool ReportComplianceByBlowertime { get; set; }

        public bool shouldCombinePsuedoSessions { get; set; }

        public bool IsOfficeInternational { get; set; }

        public bool IsPatientStuckInAutoTrial { get; set; }

        public List<DateTime> ExcludedDays { get; set; } = new List<DateTime>();

        public List<DateTime> InactiveDays { get; set; } = new List<DateTime>();

        /// <summary>
        /// The selected report range; when null the range the view was requested for is used.
        /// </summary>
        public DateTime? SelectionStart { get; set; }

        public DateTime? SelectionEnd { get; set; }

        public bool IsBest30inRangeDateRange { get; set; }

        public DateTime Best30inRangeStart { get; set; }

        public DateTime Best30inRangeEnd { get; set; }

        public int Best30inRangeNumberOfDays { get; set; }

        /// <summary>
        /// Compliance periods entered by hand (phoned-in and VIC periods), or null.
        /// </summary>
        public IEnumerable<PatientEnteredComplianceData> PatientEnteredCompliance { get; set; }
    }
}

using System;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// A compliance period entered by hand for the patient.
    /// </summary>
    public class PatientEnteredComplianceData
    {
        public PatientEnteredComplianceType ComplianceType { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// Which report period a hand-entered compliance period stands for: phoned-in data, the VIC period and the
    /// VIC 90-day period.
    /// </summary>
    public enum PatientEnteredComplianceType
    {
        CompliancePeriodUserEntered, CompliancePeriodUserEntered1, CompliancePeriodUserEntered2
    }

    /// <summary>
    /// Compliance phoned in by the patient, from the start of therapy to the call.
    /// </summary>
    public class PhonedInComplianceData
    {
        public DateTime TherapyStartDate { get; set; }

        public DateTime InteractionTime { get; set; }
    }

    public class ComplianceVICData
    {
        public DateTime StartDateFromDevice { get; set; }

        public DateTime InteractionTime { get; set; }
    }

    public class ComplianceVIC90Data
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}

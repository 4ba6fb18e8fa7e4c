namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// Report settings loaded into a report logic after it was built; null values keep the logic's own.
    /// </summary>
    public class TherapyDataReportParameters
    {
        public double? MinimumComplianceHours { get; set; }

        public bool? ReportComplianceByBlowerTime { get; set; }

        public bool? IsPatientStuckInAutoIQTrial { get; set; }

        public bool? IsOfficeInternational { get; set; }

        public int? MaxDetailDays { get; set; }

        public LeakDisplayed LeakDisplayed { get; set; }

        public UnitOfPressure UnitOfPressure { get; set; }

        public UnitOfTemperature UnitOfTemperature { get; set; }

        public Patient PatientDemographics { get; set; }
    }
}

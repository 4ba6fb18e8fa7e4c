using System.Collections.Generic;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The report the host asks for: its title and the components it is made of.
    /// </summary>
    public class ReportTemplate
    {
        public string TemplateName { get; set; }

        public IList<ReportComponent> ReportComponents { get; set; } = new List<ReportComponent>();
    }

    /// <summary>
    /// One element of a report template, placed by <see cref="Order"/>.
    /// </summary>
    public class ReportComponent
    {
        public ReportElement Component { get; set; }

        public ReportComponentType Type { get; set; }

        public ReportSectionType SectionType { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Whether the report prints the date range beside the component.
        /// </summary>
        public bool DateSupported { get; set; }
    }

    public enum ReportComponentType
    {
        Component, Footer, IterativeComponent
    }

    /// <summary>
    /// Whether a component shows summary data or daily detail data (left out when there are no daily details).
    /// </summary>
    public enum ReportSectionType
    {
        Summary, DetailData
    }

    public enum ReportElement
    {
        AHI, ClearAndObstructedAirwayAndApneaIndex, ComplianceSummary, DailyApneaEventFlags, DailyDataNotFound,
        DailyDataSessionSummary, DailyOximetry, DailySleepAndTherapyFlags, DailyVentilatorAlarms, Detail,
        DeviceHumidificationSettings, DeviceRxSettings, FlowLimitationAndVibratorySnore, GenericReportFooter,
        Histogram, HoursOfUse, HypopneaAndRERA, LeakGraph, ModeSummary, Pareto, PatientAHI, PatientBreaths,
        PatientHeader, PatientHOU, PatientMaskFit, PatientQRCode, PatientReportFooter, PatternsOfUse, PDFHeader,
        PeakFlow, PercentOfNightInLargeLeakAndPeriodicBreathing, PercentOfNightInPeriodicBreathing,
        PressureGraph, PressureSupport, SummaryText, TidalVolumeAndMinuteVentilation, VentComplianceSummary,
        VentilationStatistics, VibratorySnore
    }
}

/*
 * Holds one CSV export row as preformatted text and names the columns a caller may pick. Program
 * uses one row object for the whole range and one for each day, and prints the columns in the
 * order of the list it passes.
 */
namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// One row of the therapy data CSV export, each value already formatted.
    /// </summary>
    public class TherapyCSVExport
    {
        /// <summary>
        /// Every value is a string, so the row is printed as it stands and any number or date
        /// formatting has to happen before it is set.
        /// </summary>
        public string PatientUUID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DateRange { get; set; }
        public string DaysWithDeviceUsage { get; set; }
        public string DaysWithoutDeviceUsage { get; set; }
        public string PercentDaysWithDeviceUsage { get; set; }
        public string CumulativeUsage { get; set; }
        public string MaximumUsageOneDay { get; set; }
        public string MinimumUsageOneDay { get; set; }
        public string AverageUsageAllDays { get; set; }
        public string AverageUsageDaysUsed { get; set; }
        public string PercentDaysGEMinUsage { get; set; }
        public string PercentDaysLTMinUsage { get; set; }
        public string AutoCPAPMeanPressure { get; set; }
        public string AutoCPAPAveragePeakPressure { get; set; }
        public string AveragePressureLE90PercentOfTime { get; set; }
        public string AverageTimeInLargeLeakPerDay { get; set; }
        public string AverageTimeInApneaPerDay { get; set; }
        public string AverageAHI { get; set; }
        public string Average90PercentLeak { get; set; }
        public string AverageLeak { get; set; }
    }

    /// <summary>
    /// The columns of the therapy data CSV export.
    /// </summary>
    public enum TherapyDataCSVExportColumnName
    {
        /// <summary>
        /// Members are in alphabetical order, so their numbers (AutoCpapAveragePeakPressure is 0,
        /// up to PercentDaysWithDeviceUsage at 20) say nothing of column order. Several names also
        /// differ from the row's properties, such as CumulativeUsageHours against CumulativeUsage.
        /// </summary>
        AutoCpapAveragePeakPressure, AutoCpapMeanPressure, Average90PercentLeak, AverageAHI, AverageLeak,
        AverageTimeInLargeLeakPerDay, AverageUsageAllDays, AverageUsageDaysUsed, AvgPressureLE90PercentOfTime,
        CumulativeUsageHours, DateRange, DaysWithDeviceUsage, DaysWithoutDeviceUsage, FirstName, LastName,
        MaximumUsageOneDay, MinimumUsageOneDay, PatientUUID, PercentDaysGEMinUsage, PercentDaysLTMinUsage,
        PercentDaysWithDeviceUsage
    }
}

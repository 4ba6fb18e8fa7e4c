using System;
using System.Collections.Generic;
using System.IO;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy;
using CalveLin.TherapyDataContainers.PSTD.V4;
using Newtonsoft.Json.Linq;

namespace TherapyReportExample
{
    /// <summary>
    /// Does the host's part: reads the report settings and the patient's data from a JSON file and runs the library on them.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The CSV columns the host exports, in the order of TherapyCSVExport.
        /// </summary>
        private static readonly List<TherapyDataCSVExportColumnName> CsvColumns = new List<TherapyDataCSVExportColumnName>
        {
            TherapyDataCSVExportColumnName.PatientUUID, TherapyDataCSVExportColumnName.FirstName, TherapyDataCSVExportColumnName.LastName,
            TherapyDataCSVExportColumnName.DateRange, TherapyDataCSVExportColumnName.DaysWithDeviceUsage,
            TherapyDataCSVExportColumnName.DaysWithoutDeviceUsage, TherapyDataCSVExportColumnName.PercentDaysWithDeviceUsage,
            TherapyDataCSVExportColumnName.CumulativeUsageHours, TherapyDataCSVExportColumnName.MaximumUsageOneDay,
            TherapyDataCSVExportColumnName.MinimumUsageOneDay, TherapyDataCSVExportColumnName.AverageUsageAllDays,
            TherapyDataCSVExportColumnName.AverageUsageDaysUsed, TherapyDataCSVExportColumnName.PercentDaysGEMinUsage,
            TherapyDataCSVExportColumnName.PercentDaysLTMinUsage, TherapyDataCSVExportColumnName.AutoCpapMeanPressure,
            TherapyDataCSVExportColumnName.AutoCpapAveragePeakPressure, TherapyDataCSVExportColumnName.AvgPressureLE90PercentOfTime,
            TherapyDataCSVExportColumnName.AverageTimeInLargeLeakPerDay, TherapyDataCSVExportColumnName.AverageAHI,
            TherapyDataCSVExportColumnName.Average90PercentLeak, TherapyDataCSVExportColumnName.AverageLeak
        };

        private static int Main(string[] args)
        {
            if (args.Length != 2 || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: TherapyReportExample.exe csv <file.json>");
                return 2;
            }

            JObject input = JObject.Parse(File.ReadAllText(args[1]));
            switch (args[0])
            {
                case "csv":
                    WriteCsv(input.ToObject<TherapyReportSettings>(), input["SummarizedTherapyData"]?.ToObject<PatientSummarizedTherapyDataV4>());
                    return 0;
                default:
                    Console.Error.WriteLine("unknown mode: " + args[0]);
                    return 2;
            }
        }

        /// <summary>
        /// Writes the CSV export: the file name, the header, the row of the whole range, then one row per day.
        /// </summary>
        internal static void WriteCsv(TherapyReportSettings settings, PatientSummarizedTherapyDataV4 summarizedData)
        {
            using (var logic = new TherapyDataReportLogic(settings))
            using (var export = new CSVExport())
            {
                Console.WriteLine(export.CreateExportFileName(settings.Patient.FacilityPatientID, settings.Patient.FirstName, settings.Patient.LastName));
                Console.Write(export.GetHeadersString(CsvColumns, (int)settings.MinimumComplianceHours));
                Console.Write(export.GetRowString(CsvColumns, export.GetAggregateData(logic)));
                foreach (TherapyCSVExport day in export.GetDailyData(logic, summarizedData ?? new PatientSummarizedTherapyDataV4()))
                {
                    Console.Write(export.GetRowString(CsvColumns, day));
                }
            }
        }
    }
}

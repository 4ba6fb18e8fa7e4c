using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy;
using CalveLin.ActiveReports.Therapy.WaveformReport;
using CalveLin.TherapyDataContainers.PSTD.V4;
using GrapeCity.ActiveReports.Document.Section;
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
                Console.Error.WriteLine("usage: TherapyReportExample.exe report|csv|waveform <file.json>");
                return 2;
            }

            JObject input = JObject.Parse(File.ReadAllText(args[1]));
            switch (args[0])
            {
                case "report":
                    WriteReport(input.ToObject<TherapyReportSettings>());
                    return 0;
                case "csv":
                    WriteCsv(input.ToObject<TherapyReportSettings>(), input["SummarizedTherapyData"]?.ToObject<PatientSummarizedTherapyDataV4>());
                    return 0;
                case "waveform":
                    WriteWaveform(input.ToObject<WaveformReportSettings>(), (string)input["SoftwareVersion"]);
                    return 0;
                default:
                    Console.Error.WriteLine("unknown mode: " + args[0]);
                    return 2;
            }
        }

        /// <summary>
        /// Writes the pages of the templated therapy report: the elements of the settings' report template.
        /// </summary>
        internal static void WriteReport(TherapyReportSettings settings)
        {
            using (var report = new TemplatedTherapyDataReport(settings))
            {
                report.Run();
                WritePages(report.Document.Pages);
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

        /// <summary>
        /// Writes the pages of the waveform report: the header page first, then the flow and pressure pages.
        /// </summary>
        internal static void WriteWaveform(WaveformReportSettings settings, string softwareVersion)
        {
            using (var report = new WaveFormFlowDataReport(softwareVersion, settings))
            {
                report.Run();
                WritePages(report.Document.Pages);
            }
        }

        /// <summary>
        /// Writes each page's printed items: a text as name and text, a picture with an image as (image), a chart as its series.
        /// </summary>
        internal static void WritePages(IList<Page> pages)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                Console.WriteLine("page " + (i + 1));
                foreach (PrintedItem item in pages[i].Items)
                {
                    var chart = item.Control as C1Chart;
                    if (chart != null)
                    {
                        Console.WriteLine("  " + item.Name + ":");
                        WriteSeries("Group0", chart.ChartGroups.Group0.ChartData.SeriesList);
                        WriteSeries("Group1", chart.ChartGroups.Group1.ChartData.SeriesList);
                    }
                    else if (item.Text != null)
                    {
                        Console.WriteLine("  " + item.Name + ": " + item.Text);
                    }
                    else if (item.HasImage)
                    {
                        Console.WriteLine("  " + item.Name + ": (image)");
                    }
                }
            }
        }

        /// <summary>
        /// Writes each series in short form: its point count, its first three points and its last one.
        /// </summary>
        private static void WriteSeries(string group, ChartDataSeriesCollection seriesList)
        {
            int index = 0;
            foreach (ChartDataSeries series in seriesList)
            {
                var points = Enumerable.Range(0, series.Length).Select(p => "(" + Format(series.X[p]) + ", " + Format(series.Y[p]) + ")").ToList();
                string shown = points.Count > 4 ? string.Join(" ", points.Take(3)) + " ... " + points.Last() : string.Join(" ", points);
                Console.WriteLine("    {0}[{1}]: {2} points {3}", group, index++, points.Count, shown);
            }
        }

        /// <summary>
        /// Formats a chart value: a date as month-day and time, a number with up to two decimals.
        /// </summary>
        private static string Format(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("MM-dd HH:mm", CultureInfo.InvariantCulture) : string.Format(CultureInfo.InvariantCulture, "{0:0.##}", value);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Summary;
using GrapeCity.ActiveReports;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The summary sections run through the ActiveReports stand-in: the compliance summary (example/data/xpap.json: six days,
    /// 31 hours of use on five of them) and the vent summary page (trilogy.json, its Yoda Synchrony Plus days), then the
    /// compliance rules they rest on.
    /// </summary>
    public class SummaryReportTests
    {
        public SummaryReportTests()
        {
            // Numbers and dates below are compared as the invariant culture formats them.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Runs the report and gives the text each control printed, by name (the first one of each name).</summary>
        private static Dictionary<string, string> Run(SectionReport report)
        {
            report.Run();
            // Only the first item of each name is kept, so controls repeated per column are read
            // through Printed.
            return Printed(report).GroupBy(i => i.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }

        private static List<KeyValuePair<string, string>> Printed(SectionReport report)
        {
            return report.Document.Pages.SelectMany(p => p.Items).Select(i => new KeyValuePair<string, string>(i.Name, i.Text)).ToList();
        }

        [Fact]
        public void ComplianceSummaryShowsTheUseOfTheRange()
        {
            Dictionary<string, string> shown = Run(new ComplianceSummaryReport(new TherapyDataReportLogic(ExampleData.Settings("xpap"))));

            Assert.Equal("11/01/2026 - 11/06/2026", shown["fldDateRange"]);
            Assert.Equal("5", shown["fldDaysUsed"]);
            Assert.Equal("1", shown["fldDaysNotUsed"]);
            Assert.Equal("1Day7Hours", shown["fldCumulativeUsage"]);
            // 31 hours over all 6 days is 5 h 10 min, and over the 5 days used it is 6 h 12 min.
            Assert.Equal("5Hours10Minutes", shown["fldAvgUsageAllDays"]);
            Assert.Equal("6Hours12Minutes", shown["fldAvgUsageDaysUsed"]);
            Assert.Equal("Percent of Days with Usage >= 4 Hours:", shown["lblPctGEHours"]);
            // 4 of the 6 days reach 4 hours, which is 66.7%.
            Assert.Equal("66.7%", shown["fldPctGEHours"]);

            // a day of exactly 6.5 hours reaches 6.5 hours; a day of 5.75 hours of mask time reaches 5.8 hours only with the
            // 5 minutes more of its blower time
            Assert.Equal("3", DaysReaching(6.5, false));
            Assert.Equal("3", DaysReaching(5.8, false));
            Assert.Equal("4", DaysReaching(5.8, true));
        }

        /// <summary>The days the compliance summary counts as reaching the minimum compliance hours.</summary>
        private static string DaysReaching(double hours, bool byBlowerTime)
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            // Every call reads the file anew, so these changes stay within this report.
            settings.MinimumComplianceHours = hours;
            settings.ReportComplianceByBlowertime = byBlowerTime;
            return Run(new ComplianceSummaryReport(new TherapyDataReportLogic(settings)))["fldDaysGEHours"];
        }

        [Fact]
        public void VentSummaryPageShowsTheSettingsAndTheDailyAveragesOfTheVent()
        {
            var report = new VentSummaryPage(new VentYodaSynchronyPlusReportLogic(new TherapyDataReportLogic(ExampleData.Settings("trilogy"))));
            Dictionary<string, string> shown = Run(report);
            List<KeyValuePair<string, string>> printed = Printed(report);

            Assert.Equal("Ventilator statistics by Day", shown["lblVentStatistics"]);
            Assert.Equal("19.0", shown["fldIPAP"]);                          // the Yoda settings of its last session
            Assert.Equal("14BPM", shown["fldAVAPSNotEnabledBreathRate"]);
            Assert.Equal(new[] { "11/05/2026", "11/06/2026", "11/07/2026" },
                         printed.Where(i => i.Key.StartsWith("lblColumn", StringComparison.Ordinal)).Select(i => i.Value));
            int ahiRow = printed.FindIndex(i => i.Key == "fldStatistic" && i.Value == "AHI");
            // Rows print in order, so the three columns after the AHI label are that row's values.
            Assert.Equal(new[] { "4.2", "3.1", "3.6" }, printed.Skip(ahiRow).Where(i => i.Key.StartsWith("fldColumn", StringComparison.Ordinal)).Take(3).Select(i => i.Value));
        }

        [Theory]
        [InlineData(false, "11/01/2026 - 11/06/2026", "5Hours30Minutes")] // 27.5 hours over the 5 days not excluded
        [InlineData(true, "11/02/2026 - 11/05/2026", "4Hours35Minutes")]  // best 30 days: over all 6 days
        public void Best30DaysShowTheirRangeAndAverageOverEveryDay(bool best30, string range, string averageUsage)
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            // 11-03 (3.5 h) becomes inactive, leaving 31 - 3.5 = 27.5 h. With best 30, that is
            // 27.5 / 6 = 4.58 h, or 4 h 35 min.
            settings.InactiveDays.Add(new DateTime(2026, 11, 3));
            settings.IsBest30inRangeDateRange = best30;
            settings.Best30inRangeStart = new DateTime(2026, 11, 2);
            settings.Best30inRangeEnd = new DateTime(2026, 11, 5);
            Dictionary<string, string> shown = Run(new ComplianceSummaryReport(new TherapyDataReportLogic(settings)));

            Assert.Equal(range, shown["fldDateRange"]);
            Assert.Equal("1", shown["fldDaysExcluded"]);
            Assert.Equal(averageUsage, shown["fldAvgUsageAllDays"]);
        }
    }
}

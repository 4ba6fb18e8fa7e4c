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
    /// The summary sections run through the ActiveReports stand-in: a mode summary (example/data/nirvana.json, Nirvana
    /// CPAP), the compliance summary (xpap.json: six days, 31 hours of use on five of them) and the vent summary page
    /// (trilogy.json, its Yoda Synchrony Plus days), then the compliance rules they rest on.
    /// </summary>
    public class SummaryReportTests
    {
        public SummaryReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Runs the report and gives the text each control printed, by name (the first one of each name).</summary>
        private static Dictionary<string, string> Run(SectionReport report)
        {
            report.Run();
            return Printed(report).GroupBy(i => i.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }

        private static List<KeyValuePair<string, string>> Printed(SectionReport report)
        {
            return report.Document.Pages.SelectMany(p => p.Items).Select(i => new KeyValuePair<string, string>(i.Name, i.Text)).ToList();
        }

        [Fact]
        public void CpapSummaryShowsTheNirvanaCpapStatistics()
        {
            var logic = new NirvanaCPAPReportLogic(new TherapyDataReportLogic(ExampleData.Settings("nirvana")));
            Dictionary<string, string> shown = Run(new CPAPSummaryReport(logic, logic.HasData));

            Assert.Equal("CPAP Summary", shown["lblCPAPSummary"]);
            Assert.Equal("(9.5 cmH₂O)", shown["fldCPAP"]);                    // the setting of the last day
            Assert.Equal("4Minutes3Seconds", shown["fldAvgTimeInApnea"]);    // (345 s clear + 870 s obstructed airway) / 5 days
            Assert.Equal("6Minutes12Seconds", shown["fldAvgTimeLargeLeak"]); // 1860 s / 5 days
            Assert.Equal("4.8", shown["fldAvgAHI"]);                         // use-weighted CAI 0.9 + OAI 1.6 + HI 2.3
        }

        [Fact]
        public void ComplianceSummaryShowsTheUseOfTheRange()
        {
            Dictionary<string, string> shown = Run(new ComplianceSummaryReport(new TherapyDataReportLogic(ExampleData.Settings("xpap"))));

            Assert.Equal("11/01/2026 - 11/06/2026", shown["fldDateRange"]);
            Assert.Equal("5", shown["fldDaysUsed"]);
            Assert.Equal("1", shown["fldDaysNotUsed"]);
            Assert.Equal("1Day7Hours", shown["fldCumulativeUsage"]);
            Assert.Equal("5Hours10Minutes", shown["fldAvgUsageAllDays"]);
            Assert.Equal("6Hours12Minutes", shown["fldAvgUsageDaysUsed"]);
            Assert.Equal("Percent of Days with Usage >= 4 Hours:", shown["lblPctGEHours"]);
            Assert.Equal("66.7%", shown["fldPctGEHours"]);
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
            Assert.Equal(new[] { "4.2", "3.1", "3.6" }, printed.Skip(ahiRow).Where(i => i.Key.StartsWith("fldColumn", StringComparison.Ordinal)).Take(3).Select(i => i.Value));
        }

        [Theory]
        [InlineData(6.5, false, "3", "50.0%")] // a day of exactly 6.5 hours reaches 6.5 hours
        [InlineData(5.8, false, "3", "50.0%")] // 5.75 hours of mask time is short of 5.8 hours ...
        [InlineData(5.8, true, "4", "66.7%")]  // ... but with the 5 minutes more of blower time it is not
        public void DaysCountAsCompliantFromTheMinimumComplianceHours(double hours, bool byBlowerTime, string days, string percent)
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            settings.MinimumComplianceHours = hours;
            settings.ReportComplianceByBlowertime = byBlowerTime;
            Dictionary<string, string> shown = Run(new ComplianceSummaryReport(new TherapyDataReportLogic(settings)));

            Assert.Equal(string.Format(CultureInfo.InvariantCulture, "Days with Usage >= {0} Hours:", hours), shown["lblDaysGEHours"]);
            Assert.Equal(days, shown["fldDaysGEHours"]);
            Assert.Equal(percent, shown["fldPctGEHours"]);
        }

        [Theory]
        [InlineData(false, "11/01/2026 - 11/06/2026", "5Hours30Minutes")] // 27.5 hours over the 5 days not excluded
        [InlineData(true, "11/02/2026 - 11/05/2026", "4Hours35Minutes")]  // best 30 days: over all 6 days
        public void Best30DaysShowTheirRangeAndAverageOverEveryDay(bool best30, string range, string averageUsage)
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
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

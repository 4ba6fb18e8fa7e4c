/*
 * Tests the daily detail pages of the autoSV report families by turning the requested elements
 * into a report template, running it, and reading back the named items its pages printed.
 * DailyPages builds and runs the report; Item picks a printed item by the simple type name of the
 * subreport that printed it and by control name; Points flattens one chart series into an "x,y"
 * string so a whole curve can be checked in one assertion. Two tests skip the report and call the
 * report logic classes directly, one of them after editing the session data. The thread culture is
 * set to invariant before each test, because the expected strings depend on number formatting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD.V3;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The daily detail pages of the BiPAP autoSV (example/data/asv.json), autoSV Advanced (asv3.json) and autoSV4 (asv4.json)
    /// reports: each night's session drawn from its session-level data, run through TemplatedTherapyDataReport.
    /// </summary>
    public class AutoSVDailyDetailsTests
    {
        public AutoSVDailyDetailsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Runs the report with the given daily detail elements and returns what its pages printed, in order.</summary>
        private static List<PrintedItem> DailyPages(TherapyReportSettings settings, params ReportElement[] elements)
        {
            // Overwrites the caller's ReportTemplate. Each element becomes an iterative DetailData
            // component whose Order is its index in the params array, so the components keep the
            // order the caller passed.
            settings.ReportTemplate = new ReportTemplate
            {
                TemplateName = "Daily details",
                ReportComponents = elements.Select((e, i) => new ReportComponent
                {
                    Component = e, Type = ReportComponentType.IterativeComponent, SectionType = ReportSectionType.DetailData, Order = i
                }).ToList()
            };
            var report = new TemplatedTherapyDataReport(settings);
            report.Run();
            // Page boundaries are flattened away but print order is kept, and Item's "first"
            // relies on that order.
            return report.Document.Pages.SelectMany(p => p.Items).ToList();
        }

        /// <summary>The first item of that name that a report of that type printed (the first night's).</summary>
        private static PrintedItem Item(List<PrintedItem> items, string report, string name)
        {
            // Only the runtime type's simple name is compared, not its namespace; First throws
            // when nothing matches, so a missing control fails the test with an exception instead
            // of an assertion message.
            return items.First(i => i.Report.GetType().Name == report && i.Name == name);
        }

        /// <summary>The (x, y) points of the chart series of that label.</summary>
        private static string Points(PrintedItem chartItem, string label)
        {
            // Only Group0 is searched, and the label must match exactly as the report spells it;
            // First throws if no series carries it.
            ChartDataSeries series = ((C1Chart)chartItem.Control).ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>().First(s => s.Label == label);
            // Convert.ToSingle followed by the default ToString drops trailing zeros, so an X of
            // 2.0 with a Y of 6.5 prints as "2,6.5".
            return string.Join(" ", Enumerable.Range(0, series.X.Length).Select(i => Convert.ToSingle(series.X[i]) + "," + Convert.ToSingle(series.Y[i])));
        }

        [Fact]
        public void AutoSVPageShowsTheBreathsAndTidalVolumeOfTheNight()
        {
            List<PrintedItem> items = DailyPages(ExampleData.Settings("asv"), ReportElement.PatientBreaths, ReportElement.TidalVolumeAndMinuteVentilation);

            // first night 7 h: 14, 16, 15 breaths/min and 90, 84, 88 % triggered over 2 h, 2 h and 3 h
            Assert.Equal(3, items.Count(i => i.Report.GetType().Name == "BreathsReport" && i.Name == "txtAvgBreaths"));
            Assert.Equal("15", Item(items, "BreathsReport", "txtAvgBreaths").Text);
            // A stepped series repeats each boundary hour, once with the old value and once with
            // the new: 14 from 0 to 2 h gives "0,14 2,14", and the rise to 16 then starts at
            // "2,16".
            Assert.Equal("0,14 2,14 2,16 4,16 4,15 7,15", Points(Item(items, "BreathsReport", "ctGraph"), "BreathsPErMinute"));
            // Time-weighted: (90·2 + 84·2 + 88·3) / 7 = 612 / 7 ≈ 87.43, shown with one decimal.
            Assert.Equal("87.4", Item(items, "TriggeredBreathsReport", "txtPatientTriggeredBreaths").Text);
            Assert.Equal("0,90 2,90 2,84 4,84 4,88 7,88", Points(Item(items, "TriggeredBreathsReport", "ctGraph"), "TriggerdBreath"));
            Assert.Equal("500", Item(items, "TidalVolumeReport", "txtTidalVolume").Text);
        }

        [Fact]
        public void AutoSVAdvancedPageShowsThePressureOfTheNight()
        {
            List<PrintedItem> items = DailyPages(ExampleData.Settings("asv3"), ReportElement.PressureGraph);

            PrintedItem chart = Item(items, "PressureGraphReport", "ctGraph");
            Assert.Equal("0,6 2,6 2,6.5 4,6.5 4,6.2 6,6.2", Points(chart, "Average EPAP"));
            Assert.Equal("0,10.5 2,10.5 2,12 4,12 4,11 6,11", Points(chart, "Average IPAP"));
            Assert.Equal("7", Item(items, "PressureGraphReport", "txtninetypercentEPAP").Text);
            Assert.Equal("5", Item(items, "PressureGraphReport", "txtAvgPS").Text);
        }

        [Fact]
        public void AutoSV4PageShowsBothChartsOfEachComposite()
        {
            List<PrintedItem> items = DailyPages(ExampleData.Settings("asv4"), ReportElement.PatientBreaths, ReportElement.TidalVolumeAndMinuteVentilation);

            // the first night, 22:00 to 05:00 on one page: its averages and its seven hours drawn
            Assert.Equal("14.5", Item(items, "BreathsReport", "txtAvgBreaths").Text);
            Assert.Equal("0,14 2,14 2,15 4,15 4,14.5 7,14.5", Points(Item(items, "BreathsReport", "ctGraph"), "BreathsPerMinute"));
            // (94·2 + 88·2 + 92·3) / 7 = 640 / 7 ≈ 91.4, shown without decimals.
            Assert.Equal("91", Item(items, "TriggeredBreathReport", "txtAvgPatientTriggeredBreath").Text);
            Assert.Equal("0,94 2,94 2,88 4,88 4,92 7,92", Points(Item(items, "TriggeredBreathReport", "ctGraph"), "TriggerdBreath"));
            Assert.Equal("515", Item(items, "TidalVolumeReport", "txtAvgTidalVolume").Text);
            Assert.Equal("0,500 2,500 2,540 4,540 4,510 7,510", Points(Item(items, "TidalVolumeReport", "ctGraph"), "TidalVolume"));
            Assert.Equal("7.3", Item(items, "MinuteVentReport", "txtAvgMinuteVent").Text);
        }

        [Theory]
        [InlineData("0,90,7200 10800,80,14400", "0,90 2,90 2,-1 3,-1 3,80 7,80", 83.3)]   // a stretch without data: a hole
        [InlineData("0,90,7200 7200,-1,3600 10800,80,14400", "0,90 2,90 3,80 7,80", 83.3)]   // a "no data" value: left out
        [InlineData("", "", 0)]   // no triggered breaths recorded for the session
        public void TriggeredBreathsAreTheSessionsTimeWeightedPercentage(string data, string points, double average)
        {
            TherapyReportSettings settings = ExampleData.Settings("asv");
            var start = new DateTime(2026, 9, 1, 10, 0, 0);   // the first night, 22:00 on the noon-based therapy-day axis
            // Removing the key first makes the empty-data case run with no rows at all for that
            // session, rather than with the example file's rows.
            settings.View.Session.PctTrigBreaths.Remove(start);
            if (data.Length > 0)
            {
                // Replaces the session's triggered-breath records with the parsed ones, keyed by
                // the session start.
                settings.View.Session.PctTrigBreaths[start] = data.Split(' ').Select(p => p.Split(',').Select(float.Parse).ToArray())
                    .Select(p => new RelativeTimeDataV3 { RelativeTime = TimeSpan.FromSeconds(p[0]), Duration = TimeSpan.FromSeconds(p[2]), Value = p[1] }).ToList();
            }
            var autoSV = new BiPAPautoSVReportLogic(new TherapyDataReportLogic(settings));

            var logic = new BiPAPautoSVDetails.TriggeredBreathsReportLogic(autoSV, autoSV.DetailedSession[0]);

            ChartDataSeries series = logic.ChartData[BiPAPautoSVDetails.TriggeredBreath.TBreath];
            // The same point formatting as Points, applied to the logic's own series before any
            // report runs.
            Assert.Equal(points, string.Join(" ", Enumerable.Range(0, series.X.Length).Select(i => Convert.ToSingle(series.X[i]) + "," + Convert.ToSingle(series.Y[i]))));
            Assert.Equal(average, logic.AvgTriggeredBreath, 2);
            // The expected total stays 7 h even when no rows exist, so it does not come from these
            // records.
            Assert.Equal(TimeSpan.FromHours(7), logic.TotalDuration);
        }

        [Theory]
        [InlineData("asv", LeakDisplayed.Leak, "Average Total Leak", "34.7")]
        [InlineData("asv", LeakDisplayed.UnintendedLeak, "Average Unintended Mask Leak", null)]
        [InlineData("asv3", LeakDisplayed.TotalLeak, "Average Total Leak", "35.0")]
        [InlineData("asv4", LeakDisplayed.ShowAll, "Average Total Leak", "30")]
        [InlineData("asv4", LeakDisplayed.ShowUnintended, "Average Unintended Mask Leak", null)]
        public void LeakPageNamesTheLeakItsFamilyShows(string name, LeakDisplayed leak, string label, string average)
        {
            TherapyReportSettings settings = ExampleData.Settings(name);
            // Set before DailyPages builds the report, so the leak page reads this choice.
            settings.LeakDisplayed = leak;

            List<PrintedItem> items = DailyPages(settings, ReportElement.LeakGraph);

            Assert.Equal(label, Item(items, "LeakReport", "lblAverageLeak").Text);
            // A null average means only the label is checked for that case.
            if (average != null)
            {
                Assert.Equal(average, Item(items, "LeakReport", "txtAvgLeak").Text);
            }
        }

        [Fact]
        public void AutoSVAdvancedTrendsReadTheAveragesOfTheirFamily()
        {
            // The trend logics below are built on the autoSV Advanced family logic, so they read
            // that family's averages.
            var logic = new BiPapAutoSVAdvancedReportLogic(new TherapyDataReportLogic(ExampleData.Settings("asv3")));

            Assert.Equal(15.1, new Trend.BreathsPerMinuteReportLogic(logic).AverageBreathRate, 2);
            Assert.Equal(2.7, new Trend.HypopneaIndexReportLogic(logic).AverageHypopneaIndex, 2);
            Assert.Equal(5.0, new Trend.PercentOfNightInCSRReportLogic(logic).AveragePercentOfNightInCSR, 2);
        }
    }
}

/*
 * Builds trend-report logic the way the report factory does: a TherapyDataReportLogic wrapped in
 * the device family's logic, and that wrapped in the trend logic. It then checks chart series,
 * averages and maxima. One test also runs the AHI report to read its printed text and chart
 * control. Each series holds two points per day, and unused or excluded days hold -1, the value
 * the chart treats as a hole.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.HeaderPage;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.Therapy.Trend;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The trend charts' data on example/data/asv4.json (BiPAP autoSV4, five days, day 3 unused) and xpap.json
    /// (six days, day 4 unused; 11-01 and 11-06 are xPAP Super auto-CPAP nights, so the XPAPSuperReportLogic trends span
    /// the AutoSeries days 11-02 to 11-05), built as ReportComponentFactory builds it: the device family's logic, then the trend logic.
    /// </summary>
    public class TrendReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so printed averages such as 5.0 always use a
        /// decimal point.
        /// </summary>
        public TrendReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>The Y values of a trend series: each day twice (from noon before to noon after), rounded.</summary>
        private static double[] Points(ChartDataSeries series)
        {
            // Each Y is cast to float and rounded to two places, so a value such as 3.7 compares
            // exactly with the expected doubles.
            return Enumerable.Range(0, series.Y.Length).Select(i => Math.Round((float)series.Y[i], 2)).ToArray();
        }

        [Fact]
        public void AhiTrendShowsEachDaysIndexAndTheWeightedAverage()
        {
            // The Trend qualifier picks the report class of the Trend namespace.
            var report = new Trend.ApneaHypopneaIndexReport(
                new ApneaHypopneaIndexLogic(new BiPapAutoSV4ReportLogic(new TherapyDataReportLogic(ExampleData.Settings("asv4")))));
            // Run fills Document. The whole report must fit on one page, as Single demands.
            report.Run();

            var items = report.Document.Pages.Single().Items;
            // The average is not the plain mean of the four used days: (4.8 + 3.7 + 7 + 3.5) / 4 =
            // 4.75, yet 5.0 is printed, so the days carry different weights.
            Assert.Equal("5.0", items.Single(i => i.Name == "textAverageAHI").Text);
            Assert.Equal("7.0", items.Single(i => i.Name == "textMaxAHI").Text);

            // clear airway + obstructed airway apnea + hypopnea index of each day, from noon before to noon after;
            // the unused day is -1, the chart's hole
            var chart = (C1Chart)items.Single(i => i.Name == "ctGraph").Control;
            // Single requires the AHI chart to hold exactly one series.
            ChartDataSeries series = chart.ChartGroups.Group0.ChartData.SeriesList.Single();
            Assert.Equal(new[] { 4.8, 4.8, 3.7, 3.7, -1, -1, 7, 7, 3.5, 3.5 }, Points(series));
            // The first point lies at noon before the first day.
            Assert.Equal(new DateTime(2026, 9, 30, 12, 0, 0), series.X[0]);
            Assert.Equal(-1f, chart.ChartGroups.Group0.ChartData.Hole);
            // The Y axis tops out at 10 here, while the highest day is 7.
            Assert.Equal(10, chart.ChartArea.AxisY.Max);
        }

        [Fact]
        public void LeakTrendHasTheLeakOfEachDayAndTheWeightedAverages()
        {
            // Under XPAPSuperReportLogic the xpap trend spans four days, which gives eight points,
            // with the unused day as -1, -1.
            var logic = new Trend.LeakReportLogic(new XPAPSuperReportLogic(new TherapyDataReportLogic(ExampleData.Settings("xpap"))));

            // The series is keyed by the resource string Resources.LeakType_AvgLeak, so the key
            // follows that resource.
            Assert.Equal(new[] { 26.5, 26.5, 31, 31, -1, -1, 22, 22 }, Points(logic.ChartData[Resources.LeakType_AvgLeak]));
            Assert.Equal(53.5, logic.AverageMaxLeak, 2);
            Assert.Equal(36.1, logic.AverageNinetyPercentLeak, 2);
            // 400 seconds is 6 minutes 40 seconds of large leak per day.
            Assert.Equal(TimeSpan.FromSeconds(400), logic.AverageTimeInLargeLeakPerDay);
        }

        [Fact]
        public void TrendAveragesAreTheStatisticsOfTheDeviceFamily()
        {
            // Every trend logic below takes this same family logic instance.
            var xpap = new XPAPSuperReportLogic(new TherapyDataReportLogic(ExampleData.Settings("xpap")));
            Assert.Equal(0.6, new NRAHIndexReportLogic(xpap).AverageNRAHIndex, 2);
            Assert.Equal(1.6, new ApneaIndexReportLogic(xpap).AverageApneaIndex, 2);
            Assert.Equal(3.4, new HypopneaIndexReportLogic(xpap).AverageAHI, 2);

            // The same trend class gives each family's own statistics: ApneaIndexReportLogic
            // averages 1.6 on xpap but 0.7 on asv4.
            var asv4 = new BiPapAutoSV4ReportLogic(new TherapyDataReportLogic(ExampleData.Settings("asv4")));
            Assert.Equal(518.5, new ExhaledTidalVolumeReportLogic(asv4).AverageTidalVolume, 2);
            Assert.Equal(7.3, new Trend.MinuteVentReportLogic(asv4).AverageMinuteVent, 2);
            Assert.Equal(14.3, new BreathsPerMinuteReportLogic(asv4).AverageBreathRate, 2);
            Assert.Equal(5.1, new PressureSupportReportLogic(asv4).AveragePressureSupport, 2);
            Assert.Equal(4.1, new PercentOfNightInPBReportLogic(asv4).AveragePercentOfNightInPB, 2);
            Assert.Equal(1.3, new ClearAirwayApneaIndexReportLogic(asv4).AverageClearAirwayApneaIndex, 2);
            Assert.Equal(0.7, new ApneaIndexReportLogic(asv4).AverageApneaIndex, 2);
            Assert.Equal(0.1, new EventIndicesReportLogic(asv4).AverageFlowLimitationIndex, 2);
        }

        [Fact]
        public void ExcludedDaysAreLeftOutOfTheTrend()
        {
            TherapyReportSettings settings = ExampleData.Settings("asv4");
            // Marks asv4's fourth day, the one with AHI 7, as inactive.
            settings.InactiveDays.Add(new DateTime(2026, 10, 4));
            var logic = new ApneaHypopneaIndexLogic(new BiPapAutoSV4ReportLogic(new TherapyDataReportLogic(settings)));

            // The inactive day's 7 disappears next to the unused day's hole. The series then holds
            // 9 points rather than the 10 of the full range.
            Assert.Equal(new[] { 4.8, 4.8, 3.7, 3.7, -1, -1, -1, 3.5, 3.5 }, Points(logic.ChartData["ApneaHypopneaIndex"]));
            // The plain mean of 4.8, 3.7 and 3.5 is 4.0, but the average is 4.1, so the weighting
            // still applies. The maximum falls to 4.8.
            Assert.Equal(4.1, logic.AverageAHI, 2);
            Assert.Equal(4.8, logic.MaxAHI, 2);
        }
    }
}

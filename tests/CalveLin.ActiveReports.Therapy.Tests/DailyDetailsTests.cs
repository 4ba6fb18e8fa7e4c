using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD.V3;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The XPAP and Nirvana daily-detail pages of example/data/xpap.json (detail sessions: 11-02 from 10:00 for 4 h and
    /// from 14:30 for 3 h 15 min in auto-CPAP, 11-05 from 10:00 for 8 h in bi-level) and nirvana.json (11-06 auto-CPAP in
    /// two sessions, from 10:00 for 3 h 30 min and from 14:00 for 3 h; 11-07 auto bi-level for 7 h), as
    /// ReportComponentFactory builds them for a daily page, run through the ActiveReports stand-in. Times are on the
    /// therapy-day axis (12:00 = 00:00); chart X values are hours from the start of the page.
    /// </summary>
    public class DailyDetailsTests
    {
        public DailyDetailsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>What the reports of a daily element printed on the daily page of the given date.</summary>
        private static List<PrintedItem> DailyPage(string data, ReportElement element, DateTime page, Action<TherapyReportSettings> change = null)
        {
            TherapyReportSettings settings = ExampleData.Settings(data);
            change?.Invoke(settings);
            var factory = new ReportComponentFactory(new TherapyDataReportLogic(settings));
            var items = new List<PrintedItem>();
            foreach (SectionReport report in factory.GetDailyReportComponent(new ReportComponent { Component = element },
                                                                             factory.GetSortedDailyPageInfo().Single(p => p.SessionDate == page)))
            {
                report.Run();
                items.AddRange(report.Document.Pages.SelectMany(p => p.Items));
            }

            return items;
        }

        private static string Text(List<PrintedItem> items, string name)
        {
            return items.Single(i => i.Name == name).Text;
        }

        /// <summary>The (x, y) points of the chart's series of that label whose y is the given row (any row for -1).</summary>
        private static string[] Points(List<PrintedItem> items, string label, float row = -1)
        {
            var chart = (C1Chart)items.Single(i => i.Name == "ctGraph").Control;
            return chart.ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>().Where(s => (s.Label ?? "") == label)
                .SelectMany(s => Enumerable.Range(0, s.Y.Length).Where(i => row < 0 || Convert.ToSingle(s.Y[i]) == row)
                    .Select(i => string.Format(CultureInfo.InvariantCulture, "{0:0.##}/{1}", s.X[i], s.Y[i])))
                .Distinct().ToArray();
        }

        [Fact]
        public void DailyPagesAreThoseOfTheRequestedDays()
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            settings.View.RequestedStartDate.Day = settings.View.RequestedEndDate.Day = new DateTime(2026, 11, 5);

            var factory = new ReportComponentFactory(new TherapyDataReportLogic(settings));

            Assert.Equal(new[] { new DateTime(2026, 11, 5) }, factory.GetSortedDailyPageInfo().Select(p => p.SessionDate.Date));
        }

        [Fact]
        public void XpapFlagsPageShowsTheEventsOfTheSession()
        {
            List<PrintedItem> items = DailyPage("xpap", ReportElement.DailySleepAndTherapyFlags, new DateTime(2026, 11, 2, 10, 0, 0));

            // each flag on its row (the apneas on row 3, checked by the XPAP report's test): hypopneas, flow limitation and
            // non-responsive events
            Assert.Equal(new[] { "0.5/2", "1.75/2", "2.08/2", "3/2" }, Points(items, "", 2));
            Assert.Equal(new[] { "3.5/4", "3.75/4" }, Points(items, "", 4));
            Assert.Equal(new[] { "2.42/5" }, Points(items, "", 5));

            // a record without an event (value 0, at 0:10) gets no marker, and the hypopneas keep their times
            items = DailyPage("xpap", ReportElement.DailySleepAndTherapyFlags, new DateTime(2026, 11, 2, 10, 0, 0),
                s => s.View.Session.HypopneaFlags[new DateTime(2026, 11, 2, 10, 0, 0)].Insert(0, new RelativeTimeDataV3 { RelativeTime = TimeSpan.FromMinutes(10) }));
            Assert.Equal(new[] { "0.5/2", "1.75/2", "2.08/2", "3/2" }, Points(items, "", 2));
        }

        [Fact]
        public void XpapLeakPageShowsTheLeakOfTheSession()
        {
            List<PrintedItem> items = DailyPage("xpap", ReportElement.LeakGraph, new DateTime(2026, 11, 2, 10, 0, 0));

            // 22 L/min for the first hour, 30 for 1 h 30 min, 26 to the end; a large leak at 1:30 (5 minutes in all)
            Assert.Equal(new[] { "0/22", "1/22", "1/30", "2.5/30", "2.5/26", "4/26" }, Points(items, "Total Leak"));
            Assert.Equal(new[] { "1.5/175" }, Points(items, ""));
            Assert.Equal("Average Total Leak", Text(items, "lblAverageLeak"));
            Assert.Equal("26", Text(items, "textAverageLeak"));
            Assert.Equal("5", Text(items, "textLargeLeak"));
        }

        [Fact]
        public void HistogramShowsTheTimeAndEventsAtEachPressure()
        {
            List<PrintedItem> items = DailyPage("xpap", ReportElement.Histogram, new DateTime(2026, 11, 2, 10, 0, 0));

            // an hour at 7 cmH2O, two at 8 and one at 9; 2 apneas and 3 hypopneas in the 2 hours at 8: 2.5 per hour
            Assert.Equal(new[] { "60.0", "120.0", "60.0" }, new[] { 7, 8, 9 }.Select(p => Text(items, "fldCPAPMinutesAtPressure" + p)));
            Assert.Equal(new[] { "25.0", "50.0", "25.0" }, new[] { 7, 8, 9 }.Select(p => Text(items, "fldCPAPPercentOfNight" + p)));
            Assert.Equal("2.5", Text(items, "fldCPAPAHI8"));
            Assert.Equal("1.8", Text(items, "fldTotalAHI"));

            // the 90% column is the pressure at which 90% of the time is reached
            GrapeCity.ActiveReports.SectionReportModel.ControlCollection table = items.Single(i => i.Name == "CPAPHighlight").Report.Sections["detail"].Controls;
            Assert.Equal(table["fldCPAPHeader9"].Location.X - 0.02f, table["CPAPHighlight"].Location.X, 3);
        }

        [Theory]
        [InlineData("xpap", "2026-11-05T10:00:00", "IPAP10=240.0 IPAP11=240.0 EPAP6=240.0 EPAP7=240.0")]  // bi-level session
        [InlineData("nirvana", "2026-11-06T00:00:00", "CPAP8=140.0 CPAP9=210.0 CPAP10=40.0")]             // auto-CPAP day
        [InlineData("nirvana", "2026-11-07T00:00:00", "IPAP12=210.0 IPAP13=210.0 EPAP8=420.0")]           // auto bi-level day
        public void HistogramHasTheTablesOfTheTherapyMode(string data, string page, string minutesAtPressure)
        {
            List<PrintedItem> items = DailyPage(data, ReportElement.Histogram, DateTime.Parse(page, CultureInfo.InvariantCulture));

            Assert.Equal(minutesAtPressure, string.Join(" ", items.Where(i => (i.Name ?? "").StartsWith("fld", StringComparison.Ordinal) && i.Name.Contains("MinutesAtPressure") && i.Text != "0.0")
                .OrderBy(i => i.Name.StartsWith("fldEPAP", StringComparison.Ordinal))
                .Select(i => i.Name.Substring(3).Replace("MinutesAtPressure", "") + "=" + i.Text)));
        }

        [Fact]
        public void ADayWithTwoSessionsGetsAPagePerSessionOnXpapAndOnePageOnNirvana()
        {
            // XPAP: the second session of 11-02 has its own page, its apnea 40 minutes after its own start
            Assert.Equal(new[] { "0.67/3" },
                Points(DailyPage("xpap", ReportElement.DailySleepAndTherapyFlags, new DateTime(2026, 11, 2, 14, 30, 0)), "", 3));

            // Nirvana: one page for 11-06 from 10:00; the second session (from 14:00) 4 hours on, the indices weighted by
            // each session's connect time
            DateTime day = new DateTime(2026, 11, 6);
            List<PrintedItem> flags = DailyPage("nirvana", ReportElement.DailySleepAndTherapyFlags, day);
            Assert.Equal(new[] { "0.67/5", "2.5/5", "4.5/5" }, Points(flags, "Obstructed Airway Apneas"));
            Assert.Equal(new[] { "0.33/4", "1.17/4", "3/4", "5.67/4", "6.67/4" }, Points(flags, "Hypopneas"));
            Assert.Equal(new[] { "0.5", "0.2", "0.8", "1.5" }, new[] { "textOA", "textPA", "textH", "textAHI" }.Select(n => Text(flags, n)));

            List<PrintedItem> pressure = DailyPage("nirvana", ReportElement.PressureGraph, day);
            Assert.Equal(new[] { "0/7.5", "1/9", "4/9" }, Points(pressure, "Average Pressure"));
            Assert.Equal("9.8", Text(pressure, "textAverageNinetyPctPressure"));
            Assert.Equal("8.7", Text(pressure, "textAvgPressure"));
        }
    }
}

/*
 * Builds the ventilator and oximetry daily-detail pages the way the report factory does, and
 * checks their charts and printed values on the merlin, trilogy and omnilab examples. Each test
 * makes a TherapyDataReportLogic from a file and wraps it in MerlinReportLogic or
 * VentYodaSynchronyPlusReportLogic. It then takes the day's sessions from VentDetails and hands
 * them, with the day, to each page's logic. Charts are read back as "hours:value" strings. Printed
 * text goes through Run, which keeps the last text printed under each name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.OximetryDetails;
using CalveLin.ActiveReports.Therapy.VentDailyDetails;
using CalveLin.TherapyDataContainers.PSTD;
using GrapeCity.ActiveReports;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The daily details of the ventilators and the oximetry, built as ReportComponentFactory builds them for a detail day:
    /// the device family's logic, the vent sessions of the day (its VentDetails), then the page's logic and report.
    /// Input: example/data/merlin.json (11-02: an 8-hour session from 10:00, an oximeter, LS 90%), trilogy.json
    /// (Yoda Synchrony Plus 11-06 with an oximeter, LS 88%) and omnilab.json (11-11: an OmniLab ASV session on the Merlin
    /// platform).
    /// </summary>
    public class VentDailyDetailsTests
    {
        /// <summary>
        /// These are the detail days of the merlin and trilogy examples.
        /// </summary>
        private static readonly DateTime MerlinDay = new DateTime(2026, 11, 2);
        private static readonly DateTime YodaDay = new DateTime(2026, 11, 6);

        public VentDailyDetailsTests()
        {
            // xUnit builds a new instance for each test, so percentages, times and chart points
            // are formatted with the invariant culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static TherapyDataReportLogic Logic(string file)
        {
            return new TherapyDataReportLogic(ExampleData.Settings(file));
        }

        private static MerlinReportLogic Merlin(string file)
        {
            // The Merlin family logic is also used for the omnilab file.
            return new MerlinReportLogic(Logic(file));
        }

        /// <summary>The (hours, value) points of a chart series.</summary>
        private static string[] Points(ChartDataSeries series)
        {
            // X and Y print with at most two decimals, so 5.58 stays as it is. NaN gaps print as
            // "NaN" and can be filtered by suffix.
            return Enumerable.Range(0, series.Length)
                .Select(i => string.Format(CultureInfo.InvariantCulture, "{0:0.##}:{1:0.##}", series.X[i], series.Y[i])).ToArray();
        }

        /// <summary>The oximetry pages of a day, as ReportComponentFactory makes them when there is oximetry.</summary>
        private static List<SectionReport> OximetryPages(VentReportLogic vent, DateTime day, bool processBySessions)
        {
            // The SpO2 and pulse logics both read this one list of the day's sessions.
            IList<GroupSessionInfo> sessions = vent.VentDetails[day];
            var spo2 = new SpO2ReportLogic(vent, sessions, day, processBySessions);
            var pulse = new PulseReportLogic(vent, sessions, day, processBySessions);
            // The histogram logic gets no sessions. Its statistics are copied from the SpO2 and
            // pulse logics below, so those logics must be built first.
            var histogram = new OximetryHistogramReportLogic(vent, day, 0);
            histogram.O2DesaturationCount = spo2.DesaturationEventsCount;
            histogram.O2DesaturationIndex = spo2.DesaturationIndex;
            histogram.ActualTimeBelowLS = spo2.ActualTimeBelowLS;
            histogram.PercentTimeBelowLS = spo2.PercentTimeBelowLS;
            histogram.AvgO2Saturation = spo2.AverageSaturation;
            histogram.AvgHeartRate = pulse.AveragePulse;
            // SpO2 and pulse share the first page, and the histogram page follows it.
            return new List<SectionReport> { new SpO2AndPulseReport(spo2, pulse), new OximetryHistogramDetailsReportPage(histogram) };
        }

        private static Dictionary<string, string> Run(SectionReport report)
        {
            report.Run();
            // Items without text, such as charts, are dropped. When a name repeats, the last
            // printed text wins.
            return report.Document.Pages.SelectMany(p => p.Items).Where(i => i.Text != null)
                .GroupBy(i => i.Name).ToDictionary(g => g.Key, g => g.Last().Text);
        }

        [Fact]
        public void OximetryPagesShowTheSpO2AndPulseOfTheSessionAndTheTimeInEachSaturationRange()
        {
            // processBySessions is true here, so the statistics follow the day's sessions.
            List<SectionReport> pages = OximetryPages(Merlin("merlin"), MerlinDay, true);

            // Only the first page is run here. The histogram page runs later through Run.
            pages[0].Run();
            var items = pages[0].Document.Pages.Single().Items.ToArray();
            Assert.Equal("SpO2 (%)", items.Single(i => i.Name == "lblSpO2").Text);
            // The chart sits inside the printed host control and is found by its child control's
            // name.
            var spo2Chart = (C1Chart)items.Single(i => i.Name == "ctSpO2").Control.Controls["SpO2Chart"];
            ChartDataSeries[] spo2 = spo2Chart.ChartGroups[0].ChartData.SeriesList.ToArray();
            // The LS line spans the whole 8-hour session, from 0 to 8 hours.
            Assert.Equal(new[] { "0:90", "8:90" }, Points(spo2[0]));                  // the LS of the patient, over the chart
            // NaN points are gaps, so only the drawn points are compared.
            Assert.Equal(new[] { "0:96", "0.5:95", "1:94" }, Points(spo2[1]).Where(p => !p.EndsWith("NaN")).Take(3));
            // under the LS from 2:30 to 3:30, closed on the LS
            Assert.Equal(new[] { "2.5:90", "2.5:89", "3:88", "3.5:90" }, Points(spo2[2]).Where(p => !p.EndsWith("NaN")));
            var desaturations = (C1Chart)items.Single(i => i.Name == "ctSpO2").Control.Controls["DesaturationChart"];
            Assert.Equal(12, desaturations.ChartGroups[0].ChartData.SeriesList.Single().Length); // 3 events from 2:30 on
            var pulseChart = (C1Chart)items.Single(i => i.Name == "ctPulse").Control.Controls["Chart"];
            // Skip(1) leaves out the series' first point.
            Assert.Equal(new[] { "0:62", "0.5:64" }, Points(pulseChart.ChartGroups[0].ChartData.SeriesList.Single()).Skip(1).Take(2));

            // 16 half-hour samples: 4 at 96-100%, 10 at 90-95%, 2 at 85-89%; 2 below the LS of 90%, 1 at 88% or less
            Dictionary<string, string> shown = Run(pages[1]);
            // 4, 10 and 2 of the 16 samples give 25%, 62.5% and 12.5%. No samples fall in the last
            // two ranges.
            Assert.Equal(new[] { "25.0%", "62.5%", "12.5%", "0.0%", "0.0%" }, Enumerable.Range(1, 5).Select(r => shown["lblPercentTimeRange" + r]));
            // Each sample stands for half an hour, so 4, 10 and 2 samples make 2, 5 and 1 hours.
            Assert.Equal(new[] { "02:00:00", "05:00:00", "01:00:00" }, Enumerable.Range(1, 3).Select(r => shown["lblActualTimeRange" + r]));
            Assert.Equal("67.2", shown["lblHeartRateMean"]);
            // The 2 samples below the LS are 2 of 16, which is 12.5% and one hour.
            Assert.Equal("12.5%", shown["lblPercentBelowLS"]);
            Assert.Equal("01:00:00", shown["lblActualTimeVal"]);
            // 3 desaturation events over 8 hours is 0.375 an hour, printed as 0.4.
            Assert.Equal("0.4", shown["lblODIVal"]);
            // The one sample at 88% or less stands for 30 minutes.
            Assert.Equal("00:30:00", shown["lblPeriodsGreaterThan88Val"]);
        }

        /// <summary>The page's chart (the first one printed under that name) and what it printed, by name.</summary>
        private static C1Chart Chart(SectionReport report, string name, int index = 0)
        {
            // ElementAt(index) picks the nth printed item of that name, so index 1 finds the
            // second chart when a page prints two under one name.
            return (C1Chart)report.Document.Pages.SelectMany(p => p.Items).Where(i => i.Name == name).ElementAt(index).Control;
        }

        [Fact]
        public void BreathsAndTidalVolumePagesFollowTheSessionOfTheDay()
        {
            MerlinReportLogic merlin = Merlin("merlin");
            // Each page logic takes the family logic, the day's sessions and the day.
            var breaths = new BreathsReport(new BreathsReportLogic(merlin, merlin.VentDetails[MerlinDay], MerlinDay));
            Assert.Equal("15", Run(breaths)["txtAvgBreaths"]);
            // Points come in pairs that hold a rate until the next change: 14 to 2 hours, 15 to 4,
            // 16 to 6 and 15 to 8. Their mean, (14 + 15 + 16 + 15) / 4, is the 15 printed.
            Assert.Equal(new[] { "0:14", "2:14", "2:15", "4:15", "4:16", "6:16", "6:15", "8:15" },
                         Points(Chart(breaths, "ctGraph").ChartGroups[0].ChartData.SeriesList.Single()));

            // OmniLab ASV (11-11): the tidal volume and the minute ventilation in one report
            MerlinReportLogic omnilab = Merlin("omnilab");
            var day = new DateTime(2026, 11, 11);
            // Both logics go into one report, which prints a single page with two ctGraph charts
            // in order: tidal volume first, then minute ventilation.
            var both = new TidalVolumeAndMinuteVentilationReport(new TidalVolumeReportLogic(omnilab, omnilab.VentDetails[day], day),
                                                                 new MinuteVentilationReportLogic(omnilab, omnilab.VentDetails[day], day));
            Dictionary<string, string> shown = Run(both);
            Assert.Single(both.Document.Pages);
            Assert.Equal("500", shown["txtAvgTidalVolume"]);
            Assert.Equal("7", shown["txtAvgMinuteVent"]);
            Assert.Equal(new[] { "0:490", "2:490", "2:500" }, Points(Chart(both, "ctGraph", 0).ChartGroups[0].ChartData.SeriesList.Single()).Take(3));
            Assert.Equal(new[] { "0:6.8", "2:6.8", "2:7" }, Points(Chart(both, "ctGraph", 1).ChartGroups[0].ChartData.SeriesList.Single()).Take(3));
        }

        [Fact]
        public void OmniLabAlarmsLieOnABandForEachOfTheirKinds()
        {
            MerlinReportLogic vent = Merlin("omnilab");
            var date = new DateTime(2026, 11, 11);
            // ShowOmnilabAlarms selects the omnilab set of alarms for the day.
            var alarmsLogic = new VentilatorAlarmsReportLogic(vent, vent.VentDetails[date], date, ShowAlarms.ShowOmnilabAlarms);

            // Band series are left out here and counted separately. Each remaining point prints as
            // its alarm kind, its hour and the height it lies at.
            var shown = alarmsLogic.ChartData.Where(a => !a.Key.ToString().EndsWith("Band", StringComparison.Ordinal))
                .SelectMany(a => a.Value.SelectMany(Points).Select(p => a.Key + " " + p));
            // Each kind lies at its own height: Apnea at 3, LowMinuteVent at 5, LossOfSpO2Signal
            // at 2 and LowSpO2 at 1.
            Assert.Equal("Apnea 1:3|LowMinuteVent 3:5|LossOfSpO2Signal 5.58:2|LowSpO2 3.52:1", string.Join("|", shown));
            // There are 7 bands while only 4 kinds have alarms on this day, so bands exist for
            // kinds without any alarm.
            Assert.Equal(7, alarmsLogic.ChartData.Keys.Count(k => k.ToString().EndsWith("Band", StringComparison.Ordinal)));
        }

        [Fact]
        public void YodaOximetryComesFromAllTheOximetryRecordedOnTheDay()
        {
            VentReportLogic vent = new VentYodaSynchronyPlusReportLogic(Logic("trilogy"));
            // processBySessions is false here, so the statistics take all the oximetry recorded on
            // the day.
            var spo2 = new SpO2ReportLogic(vent, vent.VentDetails[YodaDay], YodaDay, false);
            var pulse = new PulseReportLogic(vent, vent.VentDetails[YodaDay], YodaDay, false);

            // DisplayOximetryDetails decides from the day and its sessions whether the oximetry
            // pages apply.
            Assert.True(vent.DisplayOximetryDetails(YodaDay, vent.VentDetails[YodaDay]));
            // The four values are joined into one invariant string so they compare at once.
            Assert.Equal("92.4 2 6.7 70.9", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
                spo2.AverageSaturation, spo2.DesaturationEventsCount, spo2.PercentTimeBelowLS, pulse.AveragePulse));

            // the day before: a session without an oximeter, so no oximetry pages
            DateTime before = YodaDay.AddDays(-1);
            // The day's check and both logics must agree that there is no oximetry.
            Assert.False(vent.DisplayOximetryDetails(before, vent.VentDetails[before]));
            Assert.False(new SpO2ReportLogic(vent, vent.VentDetails[before], before, false).HasValidSaturationData);
            Assert.False(new PulseReportLogic(vent, vent.VentDetails[before], before, false).HasValidPulseData);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The whole vent report, as the example runs it: TemplatedTherapyDataReport on example/data/trilogy.json (Synchrony
    /// 11-01..02, Harmony 11-03..04, Yoda Synchrony Plus 11-05..07), merlin.json (a DreamStation vent, 11-01..04, AVAPS on the
    /// last day) and omnilab.json (an OmniLab, 11-10..13), each with a template of a few summary and daily elements.
    /// </summary>
    public class VentReportTests
    {
        public VentReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Runs the report on the file with the summary elements, then the daily ones; gives every printed item.</summary>
        private static List<PrintedItem> Run(string file, ReportElement[] summary, params ReportElement[] daily)
        {
            TherapyReportSettings settings = ExampleData.Settings(file);
            settings.ReportTemplate = new ReportTemplate { TemplateName = file };
            // Order counts up from 1 across both lists, so summary elements always print before
            // the daily ones.
            int order = 0;
            foreach (ReportElement element in summary)
            {
                settings.ReportTemplate.ReportComponents.Add(new ReportComponent { Component = element, Order = ++order });
            }

            foreach (ReportElement element in daily)
            {
                // Daily elements are iterative detail components and repeat once for each day of
                // the report.
                settings.ReportTemplate.ReportComponents.Add(new ReportComponent
                {
                    Component = element, Order = ++order, Type = ReportComponentType.IterativeComponent, SectionType = ReportSectionType.DetailData
                });
            }

            var report = new TemplatedTherapyDataReport(settings);
            report.Run();
            return report.Document.Pages.SelectMany(p => p.Items).ToList();
        }

        /// <summary>The texts printed under the name, in print order.</summary>
        private static string[] Texts(List<PrintedItem> items, string name)
        {
            return items.Where(i => i.Name == name).Select(i => i.Text).ToArray();
        }

        /// <summary>The points of the chart printed next after each item of the name, as "label x:y", one string per chart.</summary>
        private static string[] ChartsAfter(List<PrintedItem> items, string name)
        {
            // For each item of the name, this takes the first chart printed after it. First throws
            // if no chart follows.
            return items.Select((item, index) => new { item, index }).Where(x => x.item.Name == name)
                .Select(x => (C1Chart)items.Skip(x.index + 1).First(i => i.Control is C1Chart).Control)
                .Select(chart => string.Join(" ", chart.ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>()
                    .SelectMany(s => Enumerable.Range(0, s.Length).Select(p => string.Format(CultureInfo.InvariantCulture,
                        "{0} {1:0.##}:{2:0.##}", s.Label, s.X[p], s.Y[p]))))).ToArray();
        }

        [Fact]
        public void TrilogyReportShowsEachVentsStatisticsTrendsAlarmsAndFlags()
        {
            List<PrintedItem> items = Run("trilogy",
                new[] { ReportElement.VentilationStatistics, ReportElement.ClearAndObstructedAirwayAndApneaIndex, ReportElement.PeakFlow },
                ReportElement.DailyVentilatorAlarms, ReportElement.DailyApneaEventFlags, ReportElement.LeakGraph);

            // one statistics page for each vent, its days in columns: Yoda, Harmony, then Synchrony
            Assert.Equal(new[] { "11/05/2026", "11/06/2026", "11/07/2026", "11/03/2026", "11/04/2026", "11/01/2026", "11/02/2026" },
                         items.Where(i => i.Name.StartsWith("lblColumn", StringComparison.Ordinal)).Select(i => i.Text));
            // the Yoda shows its AHI (use-weighted CAI 0.6 + OAI 1.2 + HI 1.8), the Harmony the average of its apnea counts 5 and 9
            Assert.Equal(new[] { "3.6", "7" }, Texts(items, "textAverageApneaCount"));
            // use-weighted peak flow: Harmony 40 for 8 h and 34 for 5 h; Yoda 42, 44, 43 for 6.5, 7.5, 8 h
            Assert.Equal(new[] { "37.7L/min", "43.0L/min" }, Texts(items, "fldAvgPeakFlow"));

            // a page for each of the 7 days; the alarms of the day's vent at their hour of the session
            string[] alarms = ChartsAfter(items, "lblVentilatorAlarms");
            // Unlike the statistics columns, the alarm pages follow day order: index 0 is 11-01, 2
            // is 11-03, 5 is 11-06.
            Assert.Equal(7, alarms.Length);
            Assert.Equal("PD 4:2 AP 1:1 HP 2:7 LP 3:6", alarms[0]);   // Synchrony 11-01
            Assert.Equal("AP 1.5:1", alarms[2]);                                                        // Harmony 11-03
            Assert.Equal("AP 1:1 LTV 2.5:4 LPS 4.5:5", alarms[5]);            // Yoda 11-06
            // the apnea event flags of the Yoda day whose session has a hypopnea index: its indices of the day
            Assert.Equal(new[] { "0.5", "1", "1.6", "3.1" }, new[] { "textPA", "textOA", "textH", "textAHI" }.Select(n => Texts(items, n).Single()));
            // the daily leak of the vents whose input shows the total leak is named so
            Assert.Equal(Enumerable.Repeat("Average Total Leak", 5), Texts(items, "lblAverageleak"));
        }

        [Fact]
        public void PressureTrendShowsTheIpapAndEpapOfTheBiLevelVentDays()
        {
            List<PrintedItem> items = Run("trilogy", new[] { ReportElement.PressureGraph });

            // the Yoda's S_T night with pressures (11-06: 18/6), then the Harmony's PC nights (11-03, 11-04: 20/6 and 22/6 for 8 and 5 h)
            Assert.Equal(new[] { "18", "20.8" }, Texts(items, "textAvergePressure1"));
            Assert.Equal(new[] { "6", "6" }, Texts(items, "textAveragePressure2"));
        }

        [Fact]
        public void MerlinReportShowsTheAvapsSettingsTheVentStatisticsAndTheTrendsOfTheVent()
        {
            List<PrintedItem> items = Run("merlin",
                new[] { ReportElement.VentilationStatistics, ReportElement.ClearAndObstructedAirwayAndApneaIndex, ReportElement.HypopneaAndRERA,
                        ReportElement.TidalVolumeAndMinuteVentilation },
                ReportElement.DailySleepAndTherapyFlags, ReportElement.DailyVentilatorAlarms);

            // the AVAPS settings of the last session (11-04), then each day's AHI
            Assert.Equal(new[] { "22.0", "13.0", "500.0" }, new[] { "fldMaxIPAP", "fldMinIPAP", "fldTargetTidalVolume" }.Select(n => Texts(items, n).Single()));
            // The four columns after the AHI row are the days 11-01 to 11-04 in order.
            int ahi = items.FindIndex(i => i.Name == "fldStatistic" && i.Text == "AHI");
            Assert.Equal(new[] { "4.6", "3.5", "6.0", "4.1" }, items.Skip(ahi).Where(i => i.Name.StartsWith("fldColumn", StringComparison.Ordinal)).Take(4).Select(i => i.Text));
            // averages weighted by the 7, 8, 6 and 7.5 hours of use: clear airway, obstructed airway, hypopnea, RERA indices,
            // exhaled tidal volume and minute ventilation
            Assert.Equal(new[] { "0.9", "1.2", "2.4", "0.5", "456.1ml", "6.9" },
                         new[] { "textAverageClearAirwayApneaIndex", "textAverageApneaIndex", "textAverageHypopneaIndex", "textAverageRERAIndex",
                                 "fldAvgTidalVolume", "textAverageMinuteVent" }.Select(n => Texts(items, n).Single()));

            // the daily pages: the flags' AHI of each day (only 11-02 has flags), the alarms of 11-02 at their hour of the session
            Assert.Equal(new[] { "0", "3.5", "0", "0" }, Texts(items, "textAHI"));
            // Index 1 is the 11-02 daily page.
            Assert.Equal("PD 4.5:2 AP 1:1 LMV 6:3 HBR 2.25:5", ChartsAfter(items, "lblVentilatorAlarms")[1]);
        }

        [Fact]
        public void OmniLabReportShowsTheAsvSummaryAndTheTrendsOfTheVentNights()
        {
            List<PrintedItem> items = Run("omnilab",
                new[] { ReportElement.ModeSummary, ReportElement.ClearAndObstructedAirwayAndApneaIndex, ReportElement.FlowLimitationAndVibratorySnore },
                ReportElement.DailyVentilatorAlarms);

            // the OmniLab ASV night (11-13): EPAP, pressure support, their 90%, the AHI (CAI 0.6 + OAI 0.9 + HI 1.8), breath rate,
            // periodic breathing
            Assert.Equal(new[] { "(5.5 cmH₂O)", "(6.0 cmH₂O)", "(6.5 cmH₂O)", "(7.5 cmH₂O)", "3.3", "14.5BPM", "2.5%" },
                         new[] { "fldAvgEPAP", "fldAvgPS", "fld90PercentEpapPressure", "fld90PercentPS", "fldAvgAHI", "fldAvgBreathRate", "fldPctNightInCSR" }
                             .Select(n => Texts(items, n).Single()));
            // the nights on the Merlin platform (11-10, 7 h; 11-11, 8 h): obstructive apnea index 1.0 and 0.8, flow limitation 0.3 and 0.2
            Assert.Equal("0.9", Texts(items, "textAverageApneaIndex").Single());
            Assert.Equal("0.2", Texts(items, "textAverageFlowLimitationIndex").Single());
            // their daily pages, with the alarms the Merlin shows: 11-11 its apnea and low minute ventilation alarms
            Assert.Equal(new[] { "AP 1.5:1 LTV 3.5:4", "AP 1:1 LMV 3:3" }, ChartsAfter(items, "lblVentilatorAlarms"));
        }
    }
}

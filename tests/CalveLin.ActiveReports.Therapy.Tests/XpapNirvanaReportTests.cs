using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The whole XPAP and Nirvana reports, as the example runs them: TemplatedTherapyDataReport on example/data/xpap.json
    /// (a REMstar Auto: 11-01 and 11-06 xPAP Super auto-CPAP nights, 11-02..11-05 AutoSeries with detail sessions) and
    /// nirvana.json (CPAP 11-01..05, Nirvana detail nights 11-06/07, Nirvana auto-CPAP nights 11-08/09), each with a
    /// template of a mode summary, trends and the daily flags.
    /// </summary>
    public class XpapNirvanaReportTests
    {
        public XpapNirvanaReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Runs the report on the file with the summary elements, then the daily flags; gives each page's items.</summary>
        private static List<List<PrintedItem>> Run(string file, params ReportElement[] summary)
        {
            TherapyReportSettings settings = ExampleData.Settings(file);
            settings.ReportTemplate = new ReportTemplate { TemplateName = file };
            int order = 0;
            foreach (ReportElement element in summary)
            {
                settings.ReportTemplate.ReportComponents.Add(new ReportComponent { Component = element, Order = ++order });
            }

            settings.ReportTemplate.ReportComponents.Add(new ReportComponent
            {
                Component = ReportElement.DailySleepAndTherapyFlags, Order = ++order,
                Type = ReportComponentType.IterativeComponent, SectionType = ReportSectionType.DetailData
            });

            var report = new TemplatedTherapyDataReport(settings);
            report.Run();
            return report.Document.Pages.Select(p => p.Items.ToList()).ToList();
        }

        private static string[] Texts(IEnumerable<PrintedItem> items, string name)
        {
            return items.Where(i => i.Name == name).Select(i => i.Text).ToArray();
        }

        [Fact]
        public void XpapReportShowsTheRemstarAutoSummaryTheTrendsOfTheAutoSeriesDaysAndTheirDailyFlags()
        {
            List<List<PrintedItem>> pages = Run("xpap", ReportElement.ModeSummary, ReportElement.LeakGraph);
            List<PrintedItem> items = pages.SelectMany(p => p).ToList();

            // REMstar Auto summary of the xPAP Super nights 11-01 (6.5 h) and 11-06 (5.75 h), use-weighted
            Assert.Equal(new[] { "(8.5 cmH₂O)" }, Texts(items, "fldAutoCPAPMeanPressure"));    // 8.4 and 8.6
            Assert.Equal(new[] { "(12.0 cmH₂O)" }, Texts(items, "fldAvgCPAPPeakAvgPressure")); // the higher peak average
            Assert.Equal(new[] { "(10.3 cmH₂O)" }, Texts(items, "fldAvg90PctPressure"));       // 10.2 and 10.4
            Assert.Equal(new[] { "1Minutes30Seconds" }, Texts(items, "fldAvgTimeLargeLeak"));  // (120 + 60 s) / 2 days
            Assert.Equal(new[] { "3.8" }, Texts(items, "fldAvgAHI"));                          // AI 1.8 + HI 2.0

            // the leak trend of the AutoSeries days 11-02, 11-03, 11-05: (26.5 * 7.25 + 31 * 3.5 + 22 * 8) / 18.75 h
            Assert.Equal(new[] { "25.4" }, Texts(items, "textAverageLeak"));

            // a flags page for each AutoSeries detail session (11-02 twice, 11-03, 11-05), none for the xPAP Super nights;
            // the apneas of 11-02 22:00 at 1:10, 2:40 and 3:20 h into the session (row 3)
            List<List<PrintedItem>> daily = pages.Where(p => Texts(p, "labelTitle").Contains("Sleep Therapy Flags")).ToList();
            Assert.Equal(4, daily.Count);
            var chart = (C1Chart)daily[0].Single(i => i.Name == "ctGraph").Control;
            ChartDataSeries apneas = chart.ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>()
                .Single(s => s.Length > 0 && Convert.ToDouble(s.Y[0]) == 3);
            Assert.Equal(new[] { 1.17, 2.67, 3.33 }, Enumerable.Range(0, apneas.Length).Select(i => Math.Round(Convert.ToDouble(apneas.X[i]), 2)));

            // an xPAP Super large-summary day in auto bi-level gets the auto bi-level summary, of that day alone (AI 1.0 + HI 1.4)
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            settings.View.Day.LastOfDayTherapyModes[new DateTime(2026, 11, 5)] = TherapyModes.BiPAPAutoBiLevel;
            settings.View.Day.LastOfDayDeviceDataSources[new DateTime(2026, 11, 5)] = DeviceDataSource.LargeSummary;
            List<GrapeCity.ActiveReports.SectionReport> summaries = new ReportComponentFactory(new TherapyDataReportLogic(settings))
                .GetReportComponent(new ReportComponent { Component = ReportElement.ModeSummary });
            GrapeCity.ActiveReports.SectionReport autoBiLevel = summaries.Single(r => r.GetType().Name == "AutoBiLevelSummaryReport");
            autoBiLevel.Run();
            Assert.Equal(new[] { "2.4" }, Texts(autoBiLevel.Document.Pages.SelectMany(p => p.Items), "fldAvgAHI"));
        }

        [Fact]
        public void NirvanaReportShowsItsModeSummariesTheDetailNightsTrendsAndTheirDailyFlags()
        {
            List<List<PrintedItem>> pages = Run("nirvana", ReportElement.ModeSummary, ReportElement.ClearAndObstructedAirwayAndApneaIndex,
                                                ReportElement.HypopneaAndRERA, ReportElement.PercentOfNightInPeriodicBreathing,
                                                ReportElement.PercentOfNightInLargeLeakAndPeriodicBreathing, ReportElement.Histogram);
            List<PrintedItem> items = pages.SelectMany(p => p).ToList();

            // REMstar Auto summary of the auto-CPAP nights 11-06 (6.5 h), 11-08 (6 h) and 11-09 (7 h), the auto bi-level summary
            // of 11-07, then the CPAP summary of 11-01..05
            Assert.Equal(new[] { "(9.4 cmH₂O)" }, Texts(items, "fldAutoCPAPMeanPressure"));    // 8.7, 9.4 and 10.1
            Assert.Equal(new[] { "(10.1 cmH₂O)" }, Texts(items, "fldAvgCPAPPeakAvgPressure"));
            Assert.Equal(new[] { "(10.9 cmH₂O)" }, Texts(items, "fldAvg90PctPressure"));       // 9.8, 11.0 and 11.8
            Assert.Equal(new[] { "(13.0 cmH₂O)" }, Texts(items, "fldMaxIPAP"));
            Assert.Equal(new[] { "3Minutes20Seconds", "0Seconds", "6Minutes12Seconds" }, Texts(items, "fldAvgTimeLargeLeak"));
            Assert.Equal(new[] { "2.2", "0.8", "4.8" }, Texts(items, "fldAvgAHI"));
            // the CPAP setting of the last CPAP day; (345 s clear + 870 s obstructed airway) / 5 days in apnea
            Assert.Equal(new[] { "(9.5 cmH₂O)" }, Texts(items, "fldCPAP"));
            Assert.Equal(new[] { "1Minutes30Seconds", "4Minutes3Seconds" }, Texts(items, "fldAvgTimeInApnea"));

            // the trends of the Nirvana nights 11-06 (6.5 h), 11-07 (7 h), 11-08 (6 h) and 11-09 (7 h), use-weighted
            Assert.Equal(new[] { "0.3" }, Texts(items, "textAverageClearAirwayApneaIndex"));   // 0.2, 0.1, 0.5 and 0.3
            Assert.Equal(new[] { "0.8" }, Texts(items, "textAverageObstructedAirwayApneaIndex")); // 0.5, 0.3, 1.5 and 0.8
            Assert.Equal(new[] { "0.8" }, Texts(items, "textAverageHypopneaIndex"));           // 0.8, 0.4, 1.2 and 0.9
            Assert.Equal(new[] { "0.2" }, Texts(items, "textAverageRERAIndex"));               // 0.2, 0.1, 0.3 and 0.1
            Assert.Equal(new[] { "1.9%" }, Texts(items, "fldAvgPctOfNightInPB"));              // 1.5, 3.0, 2.0 and 1.0
            Assert.Equal(new[] { "2Minutes30Seconds" }, Texts(items, "textAverageLargeLeak")); // (180 + 0 + 360 + 60 s) / 4 days

            // the auto bi-level histogram of 11-07: 210 minutes at IPAP 12 and at 13
            Assert.Equal(new[] { "210.0", "210.0" }, new[] { 12, 13 }.SelectMany(p => Texts(items, "fldIPAPMinutesAtPressure" + p)));

            // one flags page per detail night; 11-06's indices weigh its two sessions (3.5 h and 3 h)
            List<List<PrintedItem>> daily = pages.Where(p => Texts(p, "labelTitle").Contains("Sleep Therapy Flags")).ToList();
            Assert.Equal(2, daily.Count);
            Assert.Equal(new[] { "0.5" }, Texts(daily[0], "textOA"));                          // 0.6 and 0.3
            Assert.Equal(new[] { "0.8" }, Texts(daily[0], "textH"));                           // 0.9 and 0.7
        }
    }
}

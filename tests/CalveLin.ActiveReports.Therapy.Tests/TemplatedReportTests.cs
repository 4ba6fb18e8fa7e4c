/*
 * Runs the full templated therapy report on the example inputs and checks what it prints. Run
 * turns a list of report elements into a ReportTemplate on the settings and runs a
 * TemplatedTherapyDataReport over it. It then flattens every printed item to a "name: text"
 * string, rendering charts as their first series' Y values, so each test asserts with plain string
 * containment or list equality. The tests cover the autoSV families, the patient components, the
 * no-data page, an element a device family cannot show, the oximetry details and the usage pages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.Base;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The templated therapy report as the host runs it (new TemplatedTherapyDataReport(settings).Run()) on the example files:
    /// the autoSV families, the patient components, the compliance pages and the no-data report (DESIGN.md jobs 3-5, 10-12).
    /// </summary>
    public class TemplatedReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every run formats values such as 15.2BPM
        /// and month/day/year dates with the invariant culture.
        /// </summary>
        public TemplatedReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Runs the report with a template of the given summary elements (and daily elements after them) and returns
        /// the name and text of every printed item, page by page in print order.
        /// </summary>
        internal static List<string> Run(TherapyReportSettings settings, ReportElement[] summary, params ReportElement[] daily)
        {
            // One counter runs through both lists, so daily elements are ordered after every
            // summary element. For example, two summary elements and one daily element get orders
            // 1, 2 and 3.
            int order = 0;
            // Replaces any template the settings file brought, so only the elements passed in are
            // printed.
            settings.ReportTemplate = new ReportTemplate { TemplateName = "Test report" };
            foreach (ReportElement element in summary)
            {
                // Summary elements become plain components.
                settings.ReportTemplate.ReportComponents.Add(new ReportComponent { Component = element, Type = ReportComponentType.Component, Order = ++order });
            }

            foreach (ReportElement element in daily)
            {
                // Daily elements become iterative components of the detail-data section, and keep
                // counting up from the last summary order.
                settings.ReportTemplate.ReportComponents.Add(new ReportComponent
                    { Component = element, Type = ReportComponentType.IterativeComponent, SectionType = ReportSectionType.DetailData, Order = ++order });
            }

            // The report is disposed once the items are read. The strings built inside the block
            // stay valid after it.
            using (var report = new TemplatedTherapyDataReport(settings))
            {
                report.Run();
                // Items without text are dropped unless their control is a C1Chart. A chart is
                // listed as its name followed by its first series, for example "ctGraph: 6 7 5"
                // for an hours-of-use chart.
                return report.Document.Pages.SelectMany(page => page.Items).Where(item => item.Text != null || item.Control is C1Chart)
                    .Select(item => item.Name + ": " + (item.Text ?? FirstSeries((C1Chart)item.Control))).ToList();
            }
        }

        /// <summary>
        /// The Y values of a chart's first series, space separated.
        /// </summary>
        private static string FirstSeries(C1Chart chart)
        {
            // FirstOrDefault allows a chart with no series, which gives an empty string rather
            // than an exception.
            ChartDataSeries series = chart.ChartGroups.Group0.ChartData.SeriesList.Cast<ChartDataSeries>().FirstOrDefault();
            // Each value is formatted with the invariant culture whatever the thread's culture.
            return series == null ? string.Empty : string.Join(" ", Enumerable.Range(0, series.Length).Select(i => string.Format(CultureInfo.InvariantCulture, "{0}", series.Y[i])));
        }

        [Fact]
        public void AutoSVReportShowsTheDeviceSettingsAndTrendsOfTheInput()
        {
            List<string> items = Run(ExampleData.Settings("asv"), new[] { ReportElement.ModeSummary, ReportElement.PatientBreaths });

            // Contains compares whole strings, so each value must match with its label, unit and
            // number of decimals exactly.
            Assert.Contains("fldEpapMin: 4.0", items);
            Assert.Contains("fldEpapMax: 12.0", items);
            Assert.Contains("fldBackUpRate: Off", items);
            Assert.Contains("fldAvgBreathRate: 15.2BPM", items);
        }

        [Fact]
        public void AutoSVAdvancedReportShowsTheSummaryStatisticsOfTheInput()
        {
            List<string> items = Run(ExampleData.Settings("asv3"), new[] { ReportElement.ModeSummary });

            // The EPAP average prints in parentheses with its unit, while the AHI prints bare to
            // one decimal.
            Assert.Contains("fldAvgEpapPressure: (6.4 cmH₂O)", items);
            Assert.Contains("fldPctNightInCSR: 5.0%", items);
            Assert.Contains("fldAvgAHI: 3.2", items);
        }

        [Fact]
        public void AutoSV4ReportShowsTheSummaryAndThePrescriptionSentToTheDevice()
        {
            List<string> items = Run(ExampleData.Settings("asv4"), new[] { ReportElement.ModeSummary, ReportElement.DeviceRxSettings });

            Assert.Contains("fldAvgEPAP: (6.4 cmH₂O)", items);
            Assert.Contains("fldAvgAHI: 5.0", items);
            Assert.Contains("fldPctNightInCSR: 4.1%", items);
            Assert.Contains("fldAvgBreathRate: 14.3BPM", items);
            Assert.Contains("fldAvgMinuteVent: 7.3", items);
            // The prescription element's date label and settings land in the same printed list as
            // the mode summary's fields.
            Assert.Contains("_lblRxDate: 10/03/2026", items);
            Assert.Contains("fldSetting2: 4.0 cmH2O", items);
        }

        [Fact]
        public void PatientComponentsShowThePatientAndTheAveragesOfTheRange()
        {
            // fldPatientID and textAverage each print more than once under the same name in this
            // run. That is why these checks use Contains on the whole list rather than a lookup by
            // name.
            List<string> items = Run(ExampleData.Settings("asv3"), new[]
                { ReportElement.PDFHeader, ReportElement.PatientQRCode, ReportElement.PatientAHI, ReportElement.PatientHOU });

            Assert.Contains("fldPatientID: SV3-4001", items);
            Assert.Contains("fldDateRange: 08/10/2026 - 08/12/2026", items);
            Assert.Contains("fldPatientID: Patient ID [SV3-4001]", items);
            Assert.Contains("textAverage: 4.6", items);
            Assert.Contains("textAverage: 6:00", items);

            // a requested day without therapy has no AHI to show
            TherapyReportSettings dayWithoutTherapy = ExampleData.Settings("xpap");
            // The chained assignment sets both ends of the requested range to xpap's unused fourth
            // day, so the range holds one day with no therapy.
            dayWithoutTherapy.View.RequestedStartDate.Day = dayWithoutTherapy.View.RequestedEndDate.Day = new DateTime(2026, 11, 4);
            Assert.Contains("labelNotSupported: Not supported by this device", Run(dayWithoutTherapy, new[] { ReportElement.PatientAHI }));
        }

        [Fact]
        public void PatientWithoutDataInTheRequestedRangeGetsTheNoDataPage()
        {
            TherapyReportSettings withoutDays = ExampleData.Settings("asv3");
            // The new view keeps only the requested range and drops the file's days, giving a
            // patient with no data at all.
            withoutDays.View = new PatientSummarizedTherapyDataView { RequestedStartDate = withoutDays.View.RequestedStartDate, RequestedEndDate = withoutDays.View.RequestedEndDate };
            TherapyReportSettings laterRange = ExampleData.Settings("asv3");
            // The second case keeps the days but moves the requested range after them.
            laterRange.View.RequestedStartDate.Day = new DateTime(2026, 12, 1);
            laterRange.View.RequestedEndDate.Day = new DateTime(2026, 12, 5);

            foreach (TherapyReportSettings settings in new[] { withoutDays, laterRange })
            {
                // Both cases must print the no-data text and no AHI average.
                List<string> items = Run(settings, new[] { ReportElement.ModeSummary, ReportElement.PatientAHI, ReportElement.DailyDataNotFound });

                Assert.DoesNotContain(items, item => item.StartsWith("fldAvgAHI"));
                Assert.Contains(items, item => item.EndsWith(": No data available"));
            }
        }

        [Fact]
        public void ElementTheDeviceFamilyDoesNotSupportIsLeftOut()
        {
            // The two runs must compare equal item by item, so an element that asv3's family
            // cannot show adds nothing at all to the output.
            List<string> withVentStatistics = Run(ExampleData.Settings("asv3"), new[] { ReportElement.VentilationStatistics, ReportElement.ModeSummary });
            List<string> without = Run(ExampleData.Settings("asv3"), new[] { ReportElement.ModeSummary });

            Assert.Equal(without, withVentStatistics);
            Assert.Contains("fldAvgEpapPressure: (6.4 cmH₂O)", without);
        }

        [Fact]
        public void OximetryDetailsShowTheSaturationAndDesaturationsOfTheDay()
        {
            // No summary elements are passed, so the oximetry element goes in as a daily element
            // only.
            List<string> items = Run(ExampleData.Settings("merlin"), new ReportElement[0], ReportElement.DailyOximetry);

            Assert.Contains("lblSpO2High: 97.0%", items);
            Assert.Contains("lblSpO2Mean: 93.4%", items);
            Assert.Contains("lblSpO2Low: 88.0%", items);
            Assert.Contains("lblDesatVal: 3", items);
        }

        [Fact]
        public void UsagePagesShowTheHoursAndPatternsOfUse()
        {
            // Runs the ventilator compliance summary and the pattern of use together on the
            // trilogy file.
            List<string> vent = Run(ExampleData.Settings("trilogy"), new[] { ReportElement.VentComplianceSummary, ReportElement.PatternsOfUse });
            Assert.Contains("fldPctWithUsage: 100.0%", vent);
            Assert.Contains("fldAvgUsageAllDays: 6Hours51Minutes25Seconds", vent);
            Assert.Contains("fldMonth1: November, 2026", vent);

            List<string> hours = Run(ExampleData.Settings("asv3"), new[] { ReportElement.HoursOfUse });
            // The hours-of-use chart is listed by its first series, one value per day of asv3.
            Assert.Contains("ctGraph: 6 7 5", hours);
        }
    }
}

/*
 * Runs the header-page, patient-card, pattern-of-use, hours-of-use and daily-page reports on the
 * xpap example settings and checks what they print or hold. Each test builds a
 * TherapyDataReportLogic from the settings and wraps it in the page's own logic. It then either
 * reads that logic's data directly, or runs the report through Print and looks up printed items by
 * control name with Text. Tests that change settings first read a fresh copy from the file, so no
 * test sees another's changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.HeaderPage;
using CalveLin.ActiveReports.Therapy.PatientReportComponents;
using CalveLin.ActiveReports.Therapy.Usage;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD.V6;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The header-page, patient-report and pattern-of-use pages on example/data/xpap.json (2026-11-01 to 11-06, day 4
    /// unused, day 2 in two sessions), the top of the daily details' pages, and the rules they rest on.
    /// </summary>
    public class HeaderPageReportTests
    {
        /// <summary>
        /// These are the two days of the range with the most to check: the second day is used in
        /// two sessions, and the fourth day is not used at all.
        /// </summary>
        private static readonly DateTime Nov2 = new DateTime(2026, 11, 2), Nov4 = new DateTime(2026, 11, 4);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs with the invariant culture
        /// that the expected month names, decimal points and month/day/year dates rely on.
        /// </summary>
        public HeaderPageReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static List<PrintedItem> Print(SectionReport report)
        {
            // Document is only filled by Run. Items come back flattened across all pages in print
            // order.
            report.Run();
            return report.Document.Pages.SelectMany(p => p.Items).ToList();
        }

        private static string Text(List<PrintedItem> items, string name)
        {
            // Single throws when the name is missing or printed more than once, so a test fails
            // loudly rather than reading the wrong control.
            return items.Single(i => i.Name == name).Text;
        }

        [Fact]
        public void PatternsOfUseDrawOneRowPerDayWithItsSessions()
        {
            var report = new UsageReport(new UsageReportLogic(new TherapyDataReportLogic(ExampleData.Settings("xpap"))), 1);
            Assert.Equal("November, 2026", Text(Print(report), "fldMonth1"));

            // PouCtrl's grid: the hour-label row, then one 25-pixel row per day from 12:00, 9 pixels an hour from x = 131.
            var image = (Bitmap)((Picture)report.Sections["detail"].Controls["imgMonth1"]).Image;
            // The grid has one hour-label row and six day rows of 25 pixels, plus one pixel: 25 *
            // 7 + 1 = 176.
            Assert.Equal(25 * 7 + 1, image.Height);
            // Samples the pixel a given number of hours after 12:00, in the middle of a day row.
            // For row 1 at 11.5 hours, x = 131 + (int)103.5 = 234 and y = 25 + 10 = 35, which is
            // 23:30 on the first day. Green with little red reads as 'G', strong red with little
            // green reads as 'R', and anything else reads as '.'.
            Func<int, double, char> bar = (row, hours) =>
            {
                Color c = image.GetPixel(131 + (int)(hours * 9), 25 * row + 10);
                return c.G > 100 && c.R < 100 ? 'G' : c.R > 150 && c.G < 50 ? 'R' : '.';
            };
            // At 23:30 and 02:15: day 2 pauses 02:00-02:30, day 3 (3.5 h) is short of the 4 compliance hours, day 4 is unused.
            Assert.Equal(new[] { "GG", "G.", "RR", "..", "GG", "GG" },
                         Enumerable.Range(1, 6).Select(row => new string(new[] { bar(row, 11.5), bar(row, 14.25) })).ToArray());
        }

        [Fact]
        public void HoursOfUseHoldEachDaysUse()
        {
            var logic = new HoursOfUseReportLogic(new TherapyDataReportLogic(ExampleData.Settings("xpap")));

            // Index i is the i-th day of the range. The unused fourth day holds -1 rather than 0.
            Assert.Equal(new[] { 6.5, 7.25, 3.5, -1, 8, 5.75 }, Enumerable.Range(0, 6).Select(i => Convert.ToDouble(logic.ChartData["HoursOfUse"].Y[i])));
            // The blower series is compared to 5 decimal places because 5 / 60 hours, five
            // minutes, has no exact binary form.
            Assert.Equal(5 / 60d, Convert.ToDouble(logic.ChartData["BlowerHours"].Y[0]), 5);
        }

        [Fact]
        public void PatientCardsShowTheAveragesAndBestsOfTheRange()
        {
            var logic = new TherapyDataReportLogic(ExampleData.Settings("xpap"));
            // The three card logics share the one TherapyDataReportLogic and are printed through
            // the same PatientReportComponent. Each card's title, average and best are joined with
            // spaces into one string, so all three cards compare in one assertion.
            var cards = new TherapyDataReportLogic[] { new PatientAHIReportLogic(logic), new PatientHOUReportLogic(logic), new PatientMaskFitReportLogic(logic) }
                .Select(l => Print(new PatientReportComponent(l)))
                .Select(items => Text(items, "labelTitle") + " " + Text(items, "textAverage") + " " + Text(items, "textMax"));

            // Averages weighted by each day's use; the best AHI is the lowest day, the best use and mask fit the highest.
            Assert.Equal(new[] { "AHI 3.6 2.4", "Device Usage 5:10 8:00", "Mask Fit 89.9% 96%" }, cards);
        }

        [Fact]
        public void DailyPageTopShowsTheDaysSessionTimesAndComfortImage()
        {
            var logic = new TherapyDataReportLogic(ExampleData.Settings("xpap"));
            // Last takes the final match in the dictionary's value order. Only that one session is
            // handed to the page.
            SessionInfoV6 session = logic.RDL.Session.SessionInfoByDate.Values.Where(s => s.StartTime.Date == new DateTime(2026, 11, 2)).Last();
            // The lambda builds a fresh report over the same logic and session on each call, so a
            // change to the session object shows in the next print.
            Func<List<PrintedItem>> print = () => Print(new DateAndComfortImageReport(new DateAndComfortImageReportLogic(
                logic, "Daily Details", session.StartTime, new List<GroupSessionInfo> { new GroupSessionInfo { sessionInfo = session } })));

            List<PrintedItem> items = print();
            Assert.Equal("11/03/2026 02:30 - 11/03/2026 05:45", Text(items, "fldDateRange"));
            // In the file's own therapy mode the session prints no comfort image control at all,
            // not an empty one.
            Assert.DoesNotContain(items, i => i.Name == "imgComfort");

            // Changing the mode on the shared session object to CPAPCFLEX makes the next print
            // include imgComfort with an image.
            session.TherapyMode = TherapyModes.CPAPCFLEX;
            Assert.True(print().Single(i => i.Name == "imgComfort").HasImage);
        }

        [Theory]
        [InlineData(true, "943 476 5919", "Patient NHS Number [943 476 5919]")]
        [InlineData(false, null, "Patient ID [XP-1001]")]
        public void PatientIsNamedByNhsNumberOrPatientId(bool useNhsNumber, string nhsField, string qrCaption)
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            settings.UseNHSNumber = useNhsNumber;
            var logic = new TherapyDataReportLogic(settings);

            // SingleOrDefault with ?.Text yields null when no fldNHS is printed, which is what the
            // row that turns the NHS number off expects. Both header reports must agree.
            Assert.Equal(nhsField, Print(new HeaderPageReport(logic)).SingleOrDefault(i => i.Name == "fldNHS")?.Text);
            Assert.Equal(nhsField, Print(new PatientHeaderReport(logic)).SingleOrDefault(i => i.Name == "fldNHS")?.Text);
            // The QR component switches its caption on the same setting and prints an image either
            // way.
            List<PrintedItem> qr = Print(new PatientQRCodeComponent(logic));
            Assert.Equal(qrCaption, Text(qr, "fldPatientID"));
            Assert.True(qr.Single(i => i.Name == "imgQRCode").HasImage);
        }

        [Fact]
        public void ExcludedAndUnusedDaysAreFlaggedInThePatternOfUse()
        {
            TherapyReportSettings settings = ExampleData.Settings("xpap");
            // Excludes the second and fourth days. Of these, only the fourth has no use.
            settings.ExcludedDays.AddRange(new[] { Nov2, Nov4 });
            var logic = new UsageReportLogic(new TherapyDataReportLogic(settings));

            // DNKDays lists only the unused day, so excluding a used day does not mark it as not
            // kept.
            Assert.Equal(new[] { Nov4 }, logic.DNKDays);
            Assert.Equal(POUDay.POUDayFlags.ExcludedDay, logic.POUDays[1].Flags);
            // POUDays is indexed from 0, so [1] is the second day. Being excluded flags the day
            // but leaves its sessions in place.
            Assert.Equal(4, logic.POUDays[1].Sessions.Count);
            // The flags combine, so the fourth day is both excluded and not kept.
            Assert.Equal(POUDay.POUDayFlags.ExcludedDay | POUDay.POUDayFlags.DayNotKept, logic.POUDays[3].Flags);
        }
    }
}

/*
 * Checks Utility.DateDiff and Utility.GetTherapyDay from Encore.Utilities on fixed timestamps
 * around the end of a leap-year February.
 */
using System;
using System.Globalization;
using Encore.Utilities;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The date rules the reports rest on (Encore.Utilities.Utility).
    /// </summary>
    public class UtilityRulesTests
    {
        /// <summary>
        /// Parses with the invariant culture, so ISO-style text reads the same whatever the thread
        /// culture.
        /// </summary>
        private static DateTime At(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void DateDiffCountsWholeDaysAcrossMonthEnds()
        {
            // One day to the end of January, 29 in the leap February and one into March give 31.
            // Day and DatePartDay agree.
            Assert.Equal(31, Utility.DateDiff(Utility.DatePart.Day, At("2024-01-30"), At("2024-03-01")));
            Assert.Equal(31, Utility.DateDiff(Utility.DatePart.DatePartDay, At("2024-01-30"), At("2024-03-01")));
        }

        [Fact]
        public void DateDiffCountsWholeMinutesAcrossMonthEnds()
        {
            // 45 minutes and 59 seconds pass, and only the 45 whole minutes count.
            Assert.Equal(45, Utility.DateDiff(Utility.DatePart.Minute, At("2024-01-31 23:30"), At("2024-02-01 00:15:59")));
        }

        [Theory]
        [InlineData("2024-03-01 11:59", "2024-02-29")]
        [InlineData("2024-03-01 12:00", "2024-03-01")]
        public void TherapyDayStartsAtTheDayStartHour(string time, string therapyDay)
        {
            // With a start hour of 12, 11:59 still belongs to the leap day before, while 12:00
            // opens the new therapy day.
            Assert.Equal(At(therapyDay), Utility.GetTherapyDay(12, At(time)));
        }
    }
}

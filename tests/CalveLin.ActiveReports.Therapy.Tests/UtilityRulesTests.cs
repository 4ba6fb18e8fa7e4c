using System;
using System.Globalization;
using Encore.Utilities;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The date and formatting rules the reports rest on (Encore.Utilities.Utility).
    /// </summary>
    public class UtilityRulesTests
    {
        private static DateTime At(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        [Theory]
        [InlineData("2024-01-30", "2024-03-01", 31)]
        [InlineData("2024-01-31 12:00", "2024-02-01 06:00", 0)]
        public void DateDiffCountsWholeDaysAcrossMonthEnds(string start, string end, long days)
        {
            Assert.Equal(days, Utility.DateDiff(Utility.DatePart.Day, At(start), At(end)));
            Assert.Equal(days, Utility.DateDiff(Utility.DatePart.DatePartDay, At(start), At(end)));
        }

        [Fact]
        public void DateDiffCountsWholeMinutesAcrossMonthEnds()
        {
            Assert.Equal(45, Utility.DateDiff(Utility.DatePart.Minute, At("2024-01-31 23:30"), At("2024-02-01 00:15:59")));
        }

        [Theory]
        [InlineData("2024-03-01 11:59", "2024-02-29")]
        [InlineData("2024-03-01 12:00", "2024-03-01")]
        public void TherapyDayStartsAtTheDayStartHour(string time, string therapyDay)
        {
            Assert.Equal(At(therapyDay), Utility.GetTherapyDay(12, At(time)));
        }

        [Theory]
        [InlineData("9434765919", "943 476 5919")]
        [InlineData("94347", "943 47")]
        public void NhsNumberIsGroupedThreeThreeFour(string number, string formatted)
        {
            Assert.Equal(formatted, Utility.FormatNHSNumber(number, false));
        }
    }
}

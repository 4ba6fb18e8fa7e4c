using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Encore.Utilities
{
    /// <summary>
    /// Date and formatting helpers shared by the reports.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The unit counted by <see cref="DateDiff"/>. Day, DAY and DatePartDay are spellings of the same unit.
        /// </summary>
        public enum DatePart
        {
            Day,
            DAY = Day,
            DatePartDay = Day,
            Minute
        }

        /// <summary>
        /// The number of whole units from start to end (VB DateDiff style: the difference, truncated).
        /// </summary>
        public static long DateDiff(DatePart part, DateTime start, DateTime end)
        {
            TimeSpan span = end - start;
            return part == DatePart.Minute ? (long)span.TotalMinutes : (long)span.TotalDays;
        }

        /// <summary>
        /// The date of the therapy day that contains <paramref name="time"/> when each day starts at
        /// <paramref name="startOfDayHour"/> o'clock: before that hour the time belongs to the previous day.
        /// </summary>
        public static DateTime GetTherapyDay(int startOfDayHour, DateTime time)
        {
            return time.AddHours(-startOfDayHour).Date;
        }

        /// <summary>
        /// Formats an NHS number in groups of 3, 3 and 4 digits ("NNN NNN NNNN"); a shorter number is grouped as far as it goes.
        /// </summary>
        /// <param name="nhsNumber">The number, with or without separators.</param>
        /// <param name="useHyphens">Separate the groups with '-' instead of a space.</param>
        public static string FormatNHSNumber(string nhsNumber, bool useHyphens)
        {
            if (string.IsNullOrEmpty(nhsNumber))
            {
                return string.Empty;
            }

            string digits = nhsNumber.Replace(" ", string.Empty).Replace("-", string.Empty);
            char separator = useHyphens ? '-' : ' ';
            var formatted = new StringBuilder(digits.Length + 2);
            for (int i = 0; i < digits.Length; i++)
            {
                if (i == 3 || i == 6)
                {
                    formatted.Append(separator);
                }
                formatted.Append(digits[i]);
            }
            return formatted.ToString();
        }

        /// <summary>
        /// The printable lines of an address: the street lines, "City, State PostalCode" and the country, leaving out empty ones.
        /// </summary>
        public static string[] FormatAddress(Address address)
        {
            var lines = new List<string>();
            AddLine(lines, address.Street1);
            AddLine(lines, address.Street2);

            string city = (address.City ?? string.Empty).Trim();
            string statePostal = string.Join(" ", new[] { address.State, address.PostalCode }.Where(IsPresent).Select(s => s.Trim()));
            if (city.Length > 0 && statePostal.Length > 0)
            {
                lines.Add(city + ", " + statePostal);
            }
            else
            {
                AddLine(lines, city + statePostal);
            }

            AddLine(lines, address.Country);
            return lines.ToArray();
        }

        private static bool IsPresent(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        private static void AddLine(List<string> lines, string value)
        {
            if (IsPresent(value))
            {
                lines.Add(value.Trim());
            }
        }
    }
}

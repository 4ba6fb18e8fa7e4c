using System;
using CalveLin.ActiveReports.DataContainers;
using Encore.Utilities;

namespace CalveLin.ActiveReports.Common.Helpers
{
    /// <summary>
    /// Decisions the report templates take from the patient's demographics.
    /// </summary>
    public static class ReportUtilities
    {
        /// <summary>
        /// Whether the patient is reported with the Japanese template: the patient's office (the facility issuing
        /// the report) is in Japan, going by the country of its address.
        /// </summary>
        public static bool IsJapanese(Patient patient)
        {
            if (patient == null || patient.Office == null || patient.Office.OfficeAddress == null)
            {
                return false;
            }

            string country = (patient.Office.OfficeAddress.Country ?? string.Empty).Trim();
            return country.Equals("JP", StringComparison.OrdinalIgnoreCase)
                || country.Equals("JPN", StringComparison.OrdinalIgnoreCase)
                || country.Equals("Japan", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when there is no address or none of its fields holds text.
        /// </summary>
        public static bool IsAddressNullOrEmpty(Address address)
        {
            return address == null || Utility.FormatAddress(address).Length == 0;
        }
    }
}

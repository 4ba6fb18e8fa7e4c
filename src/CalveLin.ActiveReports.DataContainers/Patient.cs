using System;
using Encore.Utilities;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The patient's demographics, care team and office.
    /// </summary>
    public class Patient
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PatientReference { get; set; }

        public string FacilityPatientID { get; set; }

        public string HomePhone { get; set; }

        public DateTime? BirthDate { get; set; }

        public int Age { get; set; }

        public string CurrentMaskDescription { get; set; }

        public Address PatientAddress { get; set; }

        /// <summary>
        /// The photo as image file bytes (byte[]), or null or DBNull when there is none.
        /// </summary>
        public object PatientPhoto { get; set; }

        /// <summary>
        /// The hour (0-23) at which the patient's therapy day starts.
        /// </summary>
        public int StartOfDayHour { get; set; }

        /// <summary>
        /// The patient's time zone offset from UTC.
        /// </summary>
        public double PatientTimeZoneOffset { get; set; }

        /// <summary>
        /// The patient's low SpO2 limit, in percent.
        /// </summary>
        public int LsValue { get; set; }

        public bool IsPatientStuckInAutoIQTrial { get; set; }

        public bool UseNHSNumber { get; set; }

        public Office Office { get; set; }

        public Physician SleepDoctor { get; set; }

        public Physician PrimaryCarePhysician { get; set; }

        public string ClinicianFirstName { get; set; }

        public string ClinicianLastName { get; set; }

        public string ClinicianTitle { get; set; }

        /// <summary>
        /// Fills the name template: {0} is the first name, {1} the last name, {2} the title.
        /// </summary>
        public string GetFullName(string template, string firstName, string lastName, string title)
        {
            return string.Format(template, firstName, lastName, title);
        }
    }
}

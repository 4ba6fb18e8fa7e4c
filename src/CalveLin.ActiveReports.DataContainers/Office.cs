using Encore.Utilities;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The office (facility) that looks after the patient.
    /// </summary>
    public class Office
    {
        public string FacilityName { get; set; }

        public Address OfficeAddress { get; set; }

        /// <summary>
        /// The logo as image file bytes (byte[]), or null or DBNull when there is none.
        /// </summary>
        public object FacilityLogo { get; set; }
    }
}

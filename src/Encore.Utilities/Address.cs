namespace Encore.Utilities
{
    /// <summary>
    /// A postal address (of a patient, physician or office), as the input gives it.
    /// </summary>
    public class Address
    {
        public string Street1 { get; set; }

        public string Street2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}

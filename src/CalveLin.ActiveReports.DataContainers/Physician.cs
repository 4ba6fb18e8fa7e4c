using System.Collections.Generic;
using Encore.Utilities;

namespace CalveLin.ActiveReports.DataContainers
{
    public class Physician
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Title { get; set; }

        public string GroupPractice { get; set; }

        public Address Address { get; set; }

        public ContactMethodCollection ContactMethods { get; set; } = new ContactMethodCollection();
    }

    /// <summary>
    /// A person's phone numbers and addresses, by kind.
    /// </summary>
    public class ContactMethodCollection : Dictionary<ContactMethodType, string>
    {
        /// <summary>
        /// The contact of the given kind, or an empty string when there is none.
        /// </summary>
        public string GetValue(ContactMethodType type)
        {
            string value;
            return TryGetValue(type, out value) ? value : string.Empty;
        }
    }

    public enum ContactMethodType
    {
        HomePhone, Fax, EMail
    }
}

using System.Collections.Generic;
using ZENLARIX.Reporting.Models.Identities;

namespace ZENLARIX.Reporting.Models.Growers
{
    /// <summary>
    /// A grower with its phone numbers and email addresses; either list may be null if never set.
    /// </summary>
    public class GrowerContactInformationModel
    {
        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public List<Phone> Phones { get; set; }

        public List<EmailAddress> EmailAddresses { get; set; }
    }
}

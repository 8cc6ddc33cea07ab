using System.Collections.Generic;
using ZENLARIX.Reporting.Models.Identities;

namespace ZENLARIX.Reporting.Models.HandlerContactInformationReport
{
    /// <summary>
    /// A handler with its phone numbers and email addresses; either list may be null if never set.
    /// </summary>
    public class HandlerContactInformation
    {
        public int HandlerID { get; set; }

        public string HandlerName { get; set; }

        public List<Phone> Phones { get; set; }

        public List<EmailAddress> EmailAddresses { get; set; }
    }
}

/*
 * Report-printing models for an email address and a phone number. Each stores its type as an enum
 * value and turns it into the enum member's name for display, and Phone also reformats a numeric
 * number string.
 */
namespace ZENLARIX.Reporting.Models.Identities
{
    using System;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class EmailAddress
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public String Description { get; set; }
        public String Address { get; set; }

        public EmailAddressType EmailAddressTypeID { get; set; }

        public string EmailAddressTypeDescription
        {
            get
            {
                // Enum.GetName returns null when EmailAddressTypeID holds a value with no named
                // member, so the report shows nothing rather than a number.
                return Enum.GetName(typeof(EmailAddressType), EmailAddressTypeID);
            }
        }
    }

    public class Phone
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public PhoneType PhoneTypeID { get; set; }

        public String Description { get; set; }
        public String Number { get; set; }

        public String NumberFormatted
        {
            get
            {
                long number;
                // Formats only when the whole string parses as a long: 1234567890 gives (123)
                // 456-7890, while 555-0100 fails and is returned unchanged, as is null. Extra
                // leading digits land inside the parentheses and leading zeros are dropped.
                return long.TryParse(Number, out number) ? number.ToString("(###) ###-####") : Number;
            }
        }

        public string PhoneTypeDescription
        {
            get
            {
                return Enum.GetName(typeof(PhoneType), PhoneTypeID);
            }
        }
    }
}

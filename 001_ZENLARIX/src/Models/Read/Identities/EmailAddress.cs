/*
 * Represents one email address with an ID, description, address text and type, deriving from
 * BaseModel rather than AuditableModel. A read-only description is computed from the type. The
 * type setter announces both names, so listeners of either see the change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Identities
{
    public class EmailAddress : BaseModel
    {
        private int m_id;
        private string m_description;
        private string m_address;
        private EmailAddressType m_emailAddressTypeID;

        public int ID
        {
            get => m_id;
            set
            {
                if (m_id == value) return;
                m_id = value;
                NotifyPropertyChanged();
            }
        }

        public string Description
        {
            get => m_description;
            set
            {
                if (string.Equals(m_description, value, System.StringComparison.Ordinal)) return;
                m_description = value;
                NotifyPropertyChanged();
            }
        }

        public string Address
        {
            get => m_address;
            set
            {
                if (string.Equals(m_address, value, System.StringComparison.Ordinal)) return;
                m_address = value;
                NotifyPropertyChanged();
            }
        }

        public EmailAddressType EmailAddressTypeID
        {
            get => m_emailAddressTypeID;
            set
            {
                if (m_emailAddressTypeID == value) return;
                m_emailAddressTypeID = value;
                // The derived name is notified before the property itself. Both calls are skipped
                // when the type is unchanged.
                NotifyPropertyChanged("EmailAddressTypeDescription");
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Enum.GetName returns the member name for a defined value and null for an undefined one,
        /// so a type cast from an unknown number reads as null.
        /// </summary>
        public string EmailAddressTypeDescription => System.Enum.GetName(typeof(EmailAddressType), EmailAddressTypeID);
    }
}

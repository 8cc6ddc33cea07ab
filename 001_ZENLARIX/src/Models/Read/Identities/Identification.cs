/*
 * Models an identity with first, last and company names, a separate Name, one Location, and
 * collections of email addresses and phones. Each setter returns early when the new value equals
 * the stored one, and otherwise stores it and calls NotifyPropertyChanged. Name is its own field,
 * so changing FName, LName or CompanyName neither rebuilds it nor notifies it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Identities
{
    public class Identification : AuditableModel
    {
        private int m_id;
        private string m_fName;
        private string m_lName;
        private string m_companyName;
        private string m_name;
        private Location m_location;
        private ICollection<EmailAddress> m_emailAddresses;
        private ICollection<Phone> m_phones;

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

        public string FName
        {
            get => m_fName;
            set
            {
                if (string.Equals(m_fName, value, System.StringComparison.Ordinal)) return;
                m_fName = value;
                NotifyPropertyChanged();
            }
        }

        public string LName
        {
            get => m_lName;
            set
            {
                if (string.Equals(m_lName, value, System.StringComparison.Ordinal)) return;
                m_lName = value;
                NotifyPropertyChanged();
            }
        }

        public string CompanyName
        {
            get => m_companyName;
            set
            {
                if (string.Equals(m_companyName, value, System.StringComparison.Ordinal)) return;
                m_companyName = value;
                NotifyPropertyChanged();
            }
        }

        public string Name
        {
            get => m_name;
            set
            {
                if (string.Equals(m_name, value, System.StringComparison.Ordinal)) return;
                m_name = value;
                NotifyPropertyChanged();
            }
        }

        public Location Location
        {
            get => m_location;
            set
            {
                // Static object.Equals returns true for two nulls and false when only one side is
                // null. Otherwise it defers to the stored Location's Equals method.
                if (Equals(m_location, value)) return;
                m_location = value;
                NotifyPropertyChanged();
            }
        }

        public ICollection<EmailAddress> EmailAddresses
        {
            get => m_emailAddresses;
            set
            {
                // Only replacing the whole collection reaches this check. Adding or removing items
                // in the existing collection bypasses the setter and raises nothing from here.
                if (Equals(m_emailAddresses, value)) return;
                m_emailAddresses = value;
                NotifyPropertyChanged();
            }
        }

        public ICollection<Phone> Phones
        {
            get => m_phones;
            set
            {
                // Like the other fields, this starts null, so reading Phones before any assignment
                // yields null rather than an empty collection.
                if (Equals(m_phones, value)) return;
                m_phones = value;
                NotifyPropertyChanged();
            }
        }
    }

}

/*
 * Holds one phone record with a type, a description and a raw number. It exposes two computed
 * strings: the type's enum name and a formatted number. The Number and PhoneTypeID setters notify
 * their computed counterpart first, then themselves.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Identities
{
    public class Phone : BaseModel
    {
        private int m_id;
        private PhoneType m_phoneTypeID;
        private string m_description;
        private string m_number;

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

        public PhoneType PhoneTypeID
        {
            get => m_phoneTypeID;
            set
            {
                if (m_phoneTypeID == value) return;
                m_phoneTypeID = value;
                NotifyPropertyChanged("PhoneTypeDescription");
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

        public string Number
        {
            get => m_number;
            set
            {
                if (string.Equals(m_number, value, System.StringComparison.Ordinal)) return;
                m_number = value;
                NotifyPropertyChanged("NumberFormatted");
                NotifyPropertyChanged();
            }
        }

        public string NumberFormatted
        {
            get
            {
                // A number that long.TryParse rejects, such as null or text containing dashes, is
                // returned unchanged.
                if (!long.TryParse(Number, out var result))
                    return Number;
                // Digits fill the pattern from the right, so 1234567890 gives "(123) 456-7890",
                // and 12 digits put the extra two inside the parentheses. A leading zero is lost
                // in parsing: "0123456789" gives "(12) 345-6789".
                return result.ToString("(###) ###-####");
            }
        }

        public string PhoneTypeDescription => System.Enum.GetName(typeof(PhoneType), PhoneTypeID);
    }
}

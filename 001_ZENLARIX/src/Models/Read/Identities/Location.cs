/*
 * Stores a postal location: description, country, state, county, city, postal code, three address
 * lines and an international city, plus a computed CityStateZip line. Setters skip unchanged
 * values using ordinal, case-sensitive comparison, and otherwise store and call
 * NotifyPropertyChanged. Only the three inputs of CityStateZip (city, state and postal code) also
 * notify that name, and they do so before notifying themselves.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Identities
{
    public class Location : AuditableModel
    {
        private int m_id;
        private string m_description;
        private string m_countryName;
        private string m_stateName;
        private string m_countyName;
        private string m_cityName;
        private string m_postalCode;
        private string m_addressLine1;
        private string m_addressLine2;
        private string m_addressLine3;
        private string m_internationalCity;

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

        public string CountryName
        {
            get => m_countryName;
            set
            {
                // Country is not part of CityStateZip, so a country change raises only its own
                // name.
                if (string.Equals(m_countryName, value, StringComparison.Ordinal)) return;
                m_countryName = value;
                NotifyPropertyChanged();
            }
        }

        public string StateName
        {
            get => m_stateName;
            set
            {
                if (string.Equals(m_stateName, value, StringComparison.Ordinal)) return;
                m_stateName = value;
                // CityStateZip has no backing field. Without this call, a listener of CityStateZip
                // would get no signal that the combined line changed.
                NotifyPropertyChanged("CityStateZip");
                NotifyPropertyChanged();
            }
        }

        public string CountyName
        {
            get => m_countyName;
            set
            {
                // County is not part of CityStateZip, so this setter notifies only its own name.
                if (string.Equals(m_countyName, value, StringComparison.Ordinal)) return;
                m_countyName = value;
                NotifyPropertyChanged();
            }
        }

        public string CityName
        {
            get => m_cityName;
            set
            {
                if (string.Equals(m_cityName, value, StringComparison.Ordinal)) return;
                m_cityName = value;
                NotifyPropertyChanged("CityStateZip");
                NotifyPropertyChanged();
            }
        }

        public string PostalCode
        {
            get => m_postalCode;
            set
            {
                // Postal codes are kept as strings, so leading zeros survive and "02101" compares
                // as different from "2101".
                if (string.Equals(m_postalCode, value, StringComparison.Ordinal)) return;
                m_postalCode = value;
                NotifyPropertyChanged("CityStateZip");
                NotifyPropertyChanged();
            }
        }

        public string AddressLine1
        {
            get => m_addressLine1;
            set
            {
                // The address lines notify only themselves; none of them feeds CityStateZip.
                if (string.Equals(m_addressLine1, value, StringComparison.Ordinal)) return;
                m_addressLine1 = value;
                NotifyPropertyChanged();
            }
        }

        public string AddressLine2
        {
            get => m_addressLine2;
            set
            {
                if (string.Equals(m_addressLine2, value, StringComparison.Ordinal)) return;
                m_addressLine2 = value;
                NotifyPropertyChanged();
            }
        }

        public string AddressLine3
        {
            get => m_addressLine3;
            set
            {
                if (string.Equals(m_addressLine3, value, StringComparison.Ordinal)) return;
                m_addressLine3 = value;
                NotifyPropertyChanged();
            }
        }

        public string InternationalCity
        {
            get => m_internationalCity;
            set
            {
                // InternationalCity is stored separately and is not used by CityStateZip.
                if (string.Equals(m_internationalCity, value, StringComparison.Ordinal)) return;
                m_internationalCity = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Rebuilt on each read from the three properties, with null parts rendering as empty text.
        /// "Austin", "TX" and "78701" give "Austin, TX 78701", while all nulls give a comma
        /// followed by two spaces.
        /// </summary>
        public string CityStateZip => $"{CityName}, {StateName} {PostalCode}";
    }

}

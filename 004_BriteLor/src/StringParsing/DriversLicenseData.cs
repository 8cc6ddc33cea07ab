/*
 * Holds the fields read from a card string by DriversLicenseParser, along with a validity flag.
 * ToString lists them one per line.
 */
using System;

namespace BriteLor.StringParsing
{
    public class DriversLicenseData
    {
        private bool _isValid;
        private string _city;
        private string _state;
        private string _address;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _nameSuffix;
        private string _licenseNumber;
        /// <summary>
        /// Left at DateTime.MinValue when the parser does not reach the expiration step.
        /// </summary>
        private DateTime _licenseExpirationDate;
        private string _IIN;

        /// <summary>
        /// The parser sets this to false on early rejection or on any exception, and to true once
        /// parsing finishes.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string NameSuffix
        {
            get { return _nameSuffix; }
            set { _nameSuffix = value; }
        }

        public string LicenseNumber
        {
            get { return _licenseNumber; }
            set { _licenseNumber = value; }
        }

        public DateTime LicenseExpirationDate
        {
            get { return _licenseExpirationDate; }
            set { _licenseExpirationDate = value; }
        }

        public string IIN
        {
            get { return _IIN; }
            set { _IIN = value; }
        }

        /// <summary>
        /// Order is IIN, number, suffix, middle, first and last name, address, state, city, each
        /// followed by a newline. Null properties print as empty lines. IsValid and the expiration
        /// date are left out.
        /// </summary>
        public override string ToString()
        {
            return IIN + Environment.NewLine +
                LicenseNumber + Environment.NewLine +
                NameSuffix + Environment.NewLine +
                MiddleName + Environment.NewLine +
                FirstName + Environment.NewLine +
                LastName + Environment.NewLine +
                Address + Environment.NewLine +
                State + Environment.NewLine +
                City + Environment.NewLine;
        }
    }
}

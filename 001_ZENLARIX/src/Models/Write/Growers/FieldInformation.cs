/*
 * Holds a field's descriptive details: name, location text, three address lines, state, city,
 * county, postal code, irrigation district and farming type. It also carries its own ID, the
 * owning FieldID and a CropYear. Each setter stores the value and notifies only when it differs
 * from the current one. Field carries an instance as CurrentFieldInformation and surfaces the
 * error from its validation. ValidateModelInternal requires a name, a state, a county and a
 * farming type other than Unknown; every other property may stay empty.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Growers
{
    public class FieldInformation : EditableModel
    {
        /*
        SAMPLE JSON

        {
          "ID": 1,
          "CropYear": 2004,
          "FieldID": 1,
          "Name": "Field Name",
          "LocationDescription": "Field Location Description",
          "AddressLine1": "Address Line 1",
          "AddressLine2": null,
          "AddressLine3": null,
          "StateID": 13,
          "CityID": 9263,
          "CountyID": 50,
          "PostalCode": "",
          "IrrigationDistrictID": 62,
          "FarmingTypeID": 1,
          "FarmingTypeDescription": ""
        }
        */

        int _ID;
        /// <summary>
        /// Not checked by validation, so zero is accepted.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set
            {
                if (_ID == value) return;
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        int _CropYear;
        /// <summary>
        /// Not checked here, so a CropYear of 0 passes validation, unlike in GrowerContractLot.
        /// </summary>
        public int CropYear
        {
            get { return _CropYear; }
            set
            {
                if (_CropYear == value) return;
                _CropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }

        int _FieldID;
        public int FieldID
        {
            get { return _FieldID; }
            set
            {
                if (_FieldID == value) return;
                _FieldID = value;
                NotifyPropertyChanged("FieldID");
            }
        }

        string _Name;
        /// <summary>
        /// Required, but the check uses IsNullOrEmpty, so a name of only spaces passes.
        /// ContractNumber in Contract is stricter because it uses IsNullOrWhiteSpace.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name == value) return;
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        string _LocationDescription;
        public string LocationDescription
        {
            get { return _LocationDescription; }
            set
            {
                if (_LocationDescription == value) return;
                _LocationDescription = value;
                NotifyPropertyChanged("LocationDescription");
            }
        }

        string _AddressLine1;
        /// <summary>
        /// None of the three address lines is validated; the sample shows lines two and three as
        /// null.
        /// </summary>
        public string AddressLine1
        {
            get { return _AddressLine1; }
            set
            {
                if (_AddressLine1 == value) return;
                _AddressLine1 = value;
                NotifyPropertyChanged("AddressLine1");
            }
        }

        string _AddressLine2;
        public string AddressLine2
        {
            get { return _AddressLine2; }
            set
            {
                if (_AddressLine2 == value) return;
                _AddressLine2 = value;
                NotifyPropertyChanged("AddressLine2");
            }
        }

        string _AddressLine3;
        public string AddressLine3
        {
            get { return _AddressLine3; }
            set
            {
                if (_AddressLine3 == value) return;
                _AddressLine3 = value;
                NotifyPropertyChanged("AddressLine3");
            }
        }

        int? _StateID;
        /// <summary>
        /// Nullable so that null can mean unset, which fails validation. Any value, including 0,
        /// passes.
        /// </summary>
        public int? StateID
        {
            get { return _StateID; }
            set
            {
                if (_StateID == value) return;
                _StateID = value;
                NotifyPropertyChanged("StateID");
            }
        }

        int? _CityID;
        /// <summary>
        /// Optional; validation never looks at CityID.
        /// </summary>
        public int? CityID
        {
            get { return _CityID; }
            set
            {
                if (_CityID == value) return;
                _CityID = value;
                NotifyPropertyChanged("CityID");
            }
        }

        int? _CountyID;
        /// <summary>
        /// Follows the same rule as StateID: null fails validation, and any number passes.
        /// </summary>
        public int? CountyID
        {
            get { return _CountyID; }
            set
            {
                if (_CountyID == value) return;
                _CountyID = value;
                NotifyPropertyChanged("CountyID");
            }
        }

        string _PostalCode;
        /// <summary>
        /// Optional and not format-checked; the sample holds an empty string.
        /// </summary>
        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                if (_PostalCode == value) return;
                _PostalCode = value;
                NotifyPropertyChanged("PostalCode");
            }
        }

        int? _IrrigationDistrictID;
        /// <summary>
        /// Optional; null is accepted by validation.
        /// </summary>
        public int? IrrigationDistrictID
        {
            get { return _IrrigationDistrictID; }
            set
            {
                if (_IrrigationDistrictID == value) return;
                _IrrigationDistrictID = value;
                NotifyPropertyChanged("IrrigationDistrictID");
            }
        }

        FarmingType _FarmingTypeID;
        /// <summary>
        /// Not nullable, so an unset type is expressed as FarmingType.Unknown, which validation
        /// rejects.
        /// </summary>
        public FarmingType FarmingTypeID
        {
            get { return _FarmingTypeID; }
            set
            {
                if (_FarmingTypeID == value) return;
                _FarmingTypeID = value;
                NotifyPropertyChanged("FarmingTypeID");
            }
        }

        string _FarmingTypeDescription;
        /// <summary>
        /// Held independently of FarmingTypeID, so setting one does not update the other, and this
        /// value is never validated.
        /// </summary>
        public string FarmingTypeDescription
        {
            get { return _FarmingTypeDescription; }
            set
            {
                if (_FarmingTypeDescription == value) return;
                _FarmingTypeDescription = value;
                NotifyPropertyChanged("FarmingTypeDescription");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // All four required checks share one generic message, so the caller cannot tell which
            // input is missing. For example, Name "North", StateID 13 and CountyID null fails
            // exactly as an empty name would.
            if (string.IsNullOrEmpty(Name) ||
                StateID == null ||
                CountyID == null ||
                FarmingTypeID == FarmingType.Unknown)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            return base.ValidateModelInternal();
        }
    }
}

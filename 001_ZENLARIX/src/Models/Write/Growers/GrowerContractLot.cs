/*
 * Carries the keys of a grower contract lot: the grower, its crop year and its grower-information
 * record, plus optional field, field-information and variety IDs and product and farming types.
 * Setters notify only on change. Validation requires the three grower-side values to be non-zero.
 * Every field, variety and type value is nullable and unchecked, so a lot can pass validation with
 * none of them set.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Growers
{
    public class GrowerContractLot : EditableModel
    {
        /*
        SAMPLE JSON
 
        {
          "GrowerID": 9549,
          "CropYear": 2004,
          "GrowerInformationID": 1,
          "FieldID": 1,
          "FieldInformationID": 1,
          "StaticVarietyID": 1,
          "ProductType": 1,
          "FarmingType": 1
        }
        */

        int _GrowerID;
        /// <summary>
        /// Zero means unset here, and validation rejects it.
        /// </summary>
        public int GrowerID
        {
            get { return _GrowerID; }
            set
            {
                if (_GrowerID == value) return;
                _GrowerID = value;
                NotifyPropertyChanged("GrowerID");
            }
        }

        int _CropYear;
        /// <summary>
        /// Zero fails validation, so a new object is invalid until a year such as 2004 is assigned.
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

        int _GrowerInformationID;
        public int GrowerInformationID
        {
            get { return _GrowerInformationID; }
            set
            {
                if (_GrowerInformationID == value) return;
                _GrowerInformationID = value;
                NotifyPropertyChanged("GrowerInformationID");
            }
        }

        int? _FieldID;
        /// <summary>
        /// Optional and not tied to FieldInformationID by any check, so either one can be set
        /// without the other.
        /// </summary>
        public int? FieldID
        {
            get { return _FieldID; }
            set
            {
                if (_FieldID == value) return;
                _FieldID = value;
                NotifyPropertyChanged("FieldID");
            }
        }

        int? _FieldInformationID;
        public int? FieldInformationID
        {
            get { return _FieldInformationID; }
            set
            {
                if (_FieldInformationID == value) return;
                _FieldInformationID = value;
                NotifyPropertyChanged("FieldInformationID");
            }
        }

        int? _StaticVarietyID;
        /// <summary>
        /// Nullable and never validated; null is accepted.
        /// </summary>
        public int? StaticVarietyID
        {
            get { return _StaticVarietyID; }
            set
            {
                if (_StaticVarietyID == value) return;
                _StaticVarietyID = value;
                NotifyPropertyChanged("StaticVarietyID");
            }
        }

        ProductType? _ProductType;
        public ProductType? ProductType
        {
            get { return _ProductType; }
            set
            {
                if (_ProductType == value) return;
                _ProductType = value;
                NotifyPropertyChanged("ProductType");
            }
        }

        FarmingType? _FarmingType;
        public FarmingType? FarmingType
        {
            get { return _FarmingType; }
            set
            {
                if (_FarmingType == value) return;
                _FarmingType = value;
                NotifyPropertyChanged("FarmingType");
            }
        }

        protected override ValidationError ValidateModelInternal()
        {
            // Only zero counts as missing, so negative values pass. For example, GrowerID 9549,
            // GrowerInformationID 1 and CropYear 0 fails with the missing-input message.
            if (GrowerID == 0 || GrowerInformationID == 0 || CropYear == 0)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            return base.ValidateModelInternal();
        }
    }
}

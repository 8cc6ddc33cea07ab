/*
 * Holds a grower's field for writing, with the field's current details nested as a
 * FieldInformation object. Each setter raises NotifyPropertyChanged with the property name only
 * when the value actually changes. Validation first asks the nested FieldInformation for its
 * ValidateModel result and surfaces that error if its message has visible text. Only after that
 * does it fall through to the base tag-model check.
 */
namespace ZENLARIX.Models.Write.Growers
{
    public class Field : TagModel
    {
        /*
        SAMPLE JSON

        {
          "GrowerID": 9549,
          "CurrentFieldInformation": {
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
          },
          "LegacyID": 0,
          "DefaultHandlerID": 1,
          "PreferredRunProductType": 1,
          "LoadsReceived": false,

          "ID": 4,
          "OriginalID": 0,
          "CropYear": 0,
          "CreateDatestamp": "0001-01-01T00:00:00+00:00",
          "ModifiedDatestamp": "0001-01-01T00:00:00+00:00",
          "TagValues": null
        }
        */

        int _GrowerID;
        /// <summary>
        /// Held as a plain int, so a new object starts with 0 until a grower is assigned.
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

        FieldInformation _CurrentFieldInformation;
        public FieldInformation CurrentFieldInformation
        {
            get { return _CurrentFieldInformation; }
            set
            {
                // The static object.Equals treats both-null, or the same instance assigned again,
                // as unchanged. A different instance counts as equal only if FieldInformation's
                // Equals says so.
                if (Equals(_CurrentFieldInformation, value)) return;
                _CurrentFieldInformation = value;
                NotifyPropertyChanged("CurrentFieldInformation");
            }
        }

        /// <summary>
        /// Nullable, so null and 0 are distinct values; setting 0 on a fresh object raises a
        /// notification.
        /// </summary>
        int? _LegacyID;
        public int? LegacyID
        {
            get { return _LegacyID; }
            set
            {
                if (_LegacyID == value) return;
                _LegacyID = value;
                NotifyPropertyChanged("LegacyID");
            }
        }

        int? _DefaultHandlerID;
        public int? DefaultHandlerID
        {
            get { return _DefaultHandlerID; }
            set
            {
                if (_DefaultHandlerID == value) return;
                _DefaultHandlerID = value;
                NotifyPropertyChanged("DefaultHandlerID");
            }
        }

        ProductType? _PreferredRunProductType;
        public ProductType? PreferredRunProductType
        {
            get { return _PreferredRunProductType; }
            set
            {
                if (_PreferredRunProductType == value) return;
                _PreferredRunProductType = value;
                NotifyPropertyChanged("PreferredRunProductType");
            }
        }

        bool _LoadsReceived;
        public bool LoadsReceived
        {
            get { return _LoadsReceived; }
            set
            {
                if (_LoadsReceived == value) return;
                _LoadsReceived = value;
                NotifyPropertyChanged("LoadsReceived");
            }
        }

        // Override Methods

        protected override ValidationError ValidateTagModelInternal()
        {
            // CurrentFieldInformation must be non-null here because it is dereferenced directly.
            // An error whose Message is null, empty or only whitespace is treated as no error.
            if (!string.IsNullOrWhiteSpace(CurrentFieldInformation.ValidateModel()?.Message))
            {
                // ValidateModel is called again here, and the object this call returns is the one
                // handed back.
                return CurrentFieldInformation.ValidateModel();
            }

            return base.ValidateTagModelInternal();
        }
    }
}

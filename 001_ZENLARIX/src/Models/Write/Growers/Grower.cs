/*
 * Holds a grower record whose editable details live in a nested GrowerInformation object,
 * alongside a nullable LegacyID and a LoadsReceived flag. Setters notify only on change.
 * Validation takes the nested object's ValidateModel result and wraps a non-empty message in a new
 * ValidationError. Otherwise it defers to the base tag-model check.
 */
namespace ZENLARIX.Models.Write.Growers
{
    public class Grower : TagModel
    {
        /*
        SAMPLE JSON

        {
          "CurrentGrowerInformation": {
            "ID": 1,
            "CropYear": 2004,
            "GrowerID": 9549,
            "Identification": {
              "SAID": 59915,
              "Name": "Grower Name",
              "Addresses": null
            },
            "Active": true,
            "FarmingTypeID": 1,
            "FarmingTypeDescription": "",
            "RiskRating": 2,
            "Comments": null
          },
          "LegacyID": 0,
          "LoadsReceived": false,

          "ID": 9549,
          "OriginalID": 0,
          "CropYear": 0,
          "CreateDatestamp": "0001-01-01T00:00:00+00:00",
          "ModifiedDatestamp": "0001-01-01T00:00:00+00:00",
          "TagValues": null
        }
        */

        GrowerInformation _CurrentGrowerInformation;
        public GrowerInformation CurrentGrowerInformation
        {
            get { return _CurrentGrowerInformation; }
            set
            {
                // object.Equals returns early for the same instance or for null replacing null.
                if (Equals(_CurrentGrowerInformation, value)) return;
                _CurrentGrowerInformation = value;
                NotifyPropertyChanged("CurrentGrowerInformation");
            }
        }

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
            string errors = string.Empty;
            // CurrentGrowerInformation must be set before validation, since ValidateModel is
            // called on it directly.
            ValidationError error = CurrentGrowerInformation.ValidateModel();

            if (error != null) { errors += error?.Message; }

            // A non-null error whose Message is null or empty leaves errors empty here, so it is
            // ignored and validation continues to the base check.
            if (!string.IsNullOrEmpty(errors))
            {
                // The nested message is copied into a fresh ValidationError rather than returning
                // the nested error object itself.
                return new ValidationError(errors);
            }

            return base.ValidateTagModelInternal();
        }
    }
}

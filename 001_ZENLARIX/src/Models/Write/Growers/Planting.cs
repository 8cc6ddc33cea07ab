namespace ZENLARIX.Models.Write.Growers
{
    using System;
    using System.Text.Json.Serialization;

    using ZENLARIX.Utilities;

    using BriteLor.Properties;

    /// <summary>
    /// Represents a grower planting.
    /// </summary>
    public class Planting : EditableModel
    {
        private int _id;
        private int _growerID;
        private int _fieldID;
        private int _staticVarietyID;
        private CropType _cropTypeID;
        private DateOnly _datePlanted;
        private PlantingInformation _currentPlantingInformation;
        private int? _defaultHandlerID;
        private ProductType? _preferredRunProductTypeID;
        /// <summary>
        /// Null when this planting did not come from an earlier one.
        /// </summary>
        private int? _legacyID;
        private bool _isDisabled;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the grower ID.
        /// </summary>
        public int GrowerID
        {
            get
            {
                return _growerID;
            }

            set
            {
                if (_growerID == value)
                {
                    return;
                }

                _growerID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the field ID.
        /// </summary>
        public int FieldID
        {
            get
            {
                return _fieldID;
            }

            set
            {
                if (_fieldID == value)
                {
                    return;
                }

                _fieldID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the (static) variety ID.
        /// </summary>
        public int StaticVarietyID
        {
            get
            {
                return _staticVarietyID;
            }

            set
            {
                if (_staticVarietyID == value)
                {
                    return;
                }

                _staticVarietyID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the crop type.
        /// </summary>
        public CropType CropTypeID
        {
            get
            {
                return _cropTypeID;
            }

            set
            {
                if (_cropTypeID == value)
                {
                    return;
                }

                _cropTypeID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the (approximate) date planted.
        /// </summary>
        [JsonConverter(typeof(ZENLARIX.Utilities.DateOnlyHelper.DateOnlyJsonConverter))]
        public DateOnly DatePlanted
        {
            get
            {
                return _datePlanted;
            }

            set
            {
                if (_datePlanted == value)
                {
                    return;
                }

                _datePlanted = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the current planting information.
        /// </summary>
        public PlantingInformation CurrentPlantingInformation
        {
            get
            {
                return _currentPlantingInformation;
            }

            set
            {
                // Object.Equals compares by reference unless PlantingInformation overrides Equals,
                // so a new instance always notifies even when its values match.
                if (Equals(_currentPlantingInformation, value))
                {
                    return;
                }

                _currentPlantingInformation = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default handler ID.
        /// </summary>
        public int? DefaultHandlerID
        {
            get
            {
                return _defaultHandlerID;
            }

            set
            {
                if (_defaultHandlerID == value)
                {
                    return;
                }

                _defaultHandlerID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the preferred run product type.
        /// </summary>
        public ProductType? PreferredRunProductTypeID
        {
            get
            {
                return _preferredRunProductTypeID;
            }

            set
            {
                if (_preferredRunProductTypeID == value)
                {
                    return;
                }

                _preferredRunProductTypeID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disabled.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                return _isDisabled;
            }

            set
            {
                if (_isDisabled == value)
                {
                    return;
                }

                _isDisabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the ID of the planting this one came from (if the relationship is needed).
        /// </summary>
        public int? LegacyID
        {
            get
            {
                return _legacyID;
            }

            set
            {
                if (_legacyID == value)
                {
                    return;
                }

                _legacyID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Validates the model for editable storage.
        /// </summary>
        /// <returns>
        /// A <see cref="ValidationError"/> instance containing the validation error information (or <c>null</c>).
        /// </returns>
        protected override ValidationError ValidateModelInternal()
        {
            // CropTypeID is an enum and is compared with 0, its default, which here means no crop
            // type was chosen.
            if (StaticVarietyID == 0 || CropTypeID == 0 || DatePlanted == DateOnly.MinValue || CurrentPlantingInformation == null)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            // CurrentPlantingInformation is known to be set here, as a missing one is reported
            // above as missing required input.
            return !string.IsNullOrWhiteSpace(CurrentPlantingInformation.ValidateModel()?.Message)
                       ? CurrentPlantingInformation.ValidateModel()
                       : base.ValidateModelInternal();
        }
    }
}

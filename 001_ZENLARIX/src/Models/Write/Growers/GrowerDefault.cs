namespace ZENLARIX.Models.Write.Growers
{
    using BriteLor.Properties;

    /// <summary>
    /// Default values for a given grower.
    /// </summary>
    public class GrowerDefault : EditableModel
    {
        /// <summary>
        /// Zero is the default for a new, unsaved record.
        /// </summary>
        private int _id;
        private int _growerID;
        /// <summary>
        /// Field, variety and handler are optional defaults, so null means no default rather than
        /// an ID of 0.
        /// </summary>
        private int? _fieldID;
        private int? _varietyID;
        private int? _defaultHandlerID;
        private ProductType? _preferredRunProductType;

        /// <summary>
        /// Gets or sets the grower default ID.
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                // Setting the same value returns early, so NotifyPropertyChanged fires only on a
                // real change and listeners see no duplicate events.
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
        /// Gets or sets the default field ID.
        /// </summary>
        public int? FieldID
        {
            get
            {
                return _fieldID;
            }

            set
            {
                // Nullable comparison: null equals null, so clearing an already empty field raises
                // no change.
                if (_fieldID == value)
                {
                    return;
                }

                _fieldID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default variety ID.
        /// </summary>
        public int? VarietyID
        {
            get
            {
                return _varietyID;
            }

            set
            {
                if (_varietyID == value)
                {
                    return;
                }

                _varietyID = value;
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
        public ProductType? PreferredRunProductType
        {
            get
            {
                return _preferredRunProductType;
            }

            set
            {
                // A null preferred product type means none is chosen; null to null is treated as
                // no change.
                if (_preferredRunProductType == value)
                {
                    return;
                }

                _preferredRunProductType = value;
                NotifyPropertyChanged();
            }
        }
    }
}

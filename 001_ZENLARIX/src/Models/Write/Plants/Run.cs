/*
 * Holds the editable fields of a run on top of TagModel. Each setter checks against its backing
 * field, returns early when nothing changed, and otherwise stores the value and raises
 * NotifyPropertyChanged. The preferred product type also drives a read-only description property,
 * so its setter announces a change under both names. Validation adds no checks of its own and
 * returns whatever TagModel's validation produces.
 */
namespace ZENLARIX.Models.Write.Plants
{
    using BriteLor.Utilities;

    /// <summary>
    /// A POCO class for the Run data type.
    /// </summary>
    public class Run : TagModel
    {
        #pragma warning disable 1591
        /// <summary>
        /// Backing fields for the public properties; writing them directly skips the change
        /// notification that the setters raise.
        /// </summary>
        private int growerID;
        private int fieldID;
        private int staticVarietyID;
        /// <summary>
        /// The two default handler fields are independent nullable values, so either may be null
        /// while the other is set.
        /// </summary>
        private int? defaultHandlerID;
        private int? defaultHandlerInformationID;
        /// <summary>
        /// Enum-typed; PreferredRunProductTypeDescription has no field of its own and is computed
        /// from this value on every read.
        /// </summary>
        private ProductType preferredRunProductTypeID;
        private int cropYear;
        #pragma warning restore 1591

        /// <summary>
        /// Gets or sets the GrowerID.
        /// </summary>
        public int GrowerID
        {
            get
            {
                return this.growerID;
            }

            set
            {
                // An equal value returns early, so re-assigning the same grower raises no event.
                if (this.growerID == value)
                {
                    return;
                }

                this.growerID = value;
                this.NotifyPropertyChanged(nameof(GrowerID));
            }
        }

        /// <summary>
        /// Gets or sets the FieldID.
        /// </summary>
        public int FieldID
        {
            get
            {
                return this.fieldID;
            }

            set
            {
                if (this.fieldID == value)
                {
                    return;
                }

                this.fieldID = value;
                this.NotifyPropertyChanged(nameof(FieldID));
            }
        }

        /// <summary>
        /// Gets or sets the StaticVarietyID.
        /// </summary>
        public int StaticVarietyID
        {
            get
            {
                return this.staticVarietyID;
            }

            set
            {
                if (this.staticVarietyID == value)
                {
                    return;
                }

                this.staticVarietyID = value;
                this.NotifyPropertyChanged(nameof(StaticVarietyID));
            }
        }

        /// <summary>
        /// Gets or sets the DefaultHandlerID.
        /// </summary>
        public int? DefaultHandlerID
        {
            get
            {
                return this.defaultHandlerID;
            }

            set
            {
                // Nullable.Equals lets null to null return early, while null to 3 or 3 to null
                // notifies.
                if (System.Nullable.Equals(this.defaultHandlerID, value))
                {
                    return;
                }

                this.defaultHandlerID = value;
                this.NotifyPropertyChanged(nameof(DefaultHandlerID));
            }
        }

        /// <summary>
        /// Gets or sets the DefaultHandlerInformationID.
        /// </summary>
        public int? DefaultHandlerInformationID
        {
            get
            {
                return this.defaultHandlerInformationID;
            }

            set
            {
                if (System.Nullable.Equals(this.defaultHandlerInformationID, value))
                {
                    return;
                }

                this.defaultHandlerInformationID = value;
                this.NotifyPropertyChanged(nameof(DefaultHandlerInformationID));
            }
        }

        /// <summary>
        /// Gets or sets the PreferredRunProductTypeID.
        /// </summary>
        public ProductType PreferredRunProductTypeID
        {
            get
            {
                return this.preferredRunProductTypeID;
            }

            set
            {
                if (this.preferredRunProductTypeID == value)
                {
                    return;
                }

                this.preferredRunProductTypeID = value;
                // The description has no setter, so this line is the only place its change is
                // announced; without it, a bound view would keep showing the old description after
                // the type changes. It is raised before the ID's own notification.
                this.NotifyPropertyChanged(nameof(PreferredRunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(PreferredRunProductTypeID));
            }
        }

        /// <summary>
        /// Gets the PreferredRunProductTypeDescription.
        /// </summary>
        public string PreferredRunProductTypeDescription
        {
            get
            {
                // Recomputed on each get from the current enum value through GetEnumDescription,
                // so it always matches PreferredRunProductTypeID and holds no cached text.
                return this.PreferredRunProductTypeID.GetEnumDescription();
            }
        }

        /// <summary>
        /// Gets or sets the CropYear.
        /// </summary>
        public int CropYear
        {
            get
            {
                return this.cropYear;
            }

            set
            {
                // An unchanged crop year returns early, so reloading a record with the same year
                // raises no event.
                if (this.cropYear == value)
                {
                    return;
                }

                this.cropYear = value;
                this.NotifyPropertyChanged(nameof(CropYear));
            }
        }

        /// <summary>
        /// Checks to make sure the model is valid.
        /// </summary>
        /// <returns>A validation error, if there is one</returns>
        protected override ValidationError ValidateTagModelInternal()
        {
            // Defers unchanged to TagModel, so this override rejects nothing itself; a Run with
            // GrowerID, FieldID or CropYear of 0 passes this method and only fails if the base
            // check fails.
            return base.ValidateTagModelInternal();
        }
    }
}

/*
 * Holds the editable settings of one receiving point in a plant as a change-notifying model built
 * on EditableModel. Every property follows one pattern. The getter returns the backing field. The
 * setter compares the incoming value with that field and returns early when they match, so
 * NotifyPropertyChanged fires only on a real change and only after the field already holds the new
 * value. Nullable and string fields use comparisons that handle null, so setting such a value for
 * the first time or clearing it still counts as a change.
 */
namespace ZENLARIX.Models.Write.Plants
{
    using BriteLor.Utilities;

    /// <summary>
    /// Represents possible receiving points within a plant facility.
    /// </summary>
    public class PlantOutput : EditableModel
    {
        #pragma warning disable 1591
        /// <summary>
        /// Backing fields, one per public property; assigning one of these directly inside the
        /// class stores the value without raising NotifyPropertyChanged, because only the property
        /// setters notify.
        /// </summary>
        private int id;
        private string description;
        private int plantID;
        /// <summary>
        /// Nullable, so a receiving point may carry no scale at all; the setter treats null and any
        /// number as different values.
        /// </summary>
        private int? scaleID;
        /// <summary>
        /// Typed as the ProductType enum, while hashProductTypeID below is a plain nullable int, so
        /// the two are stored side by side and never converted between each other in this class.
        /// </summary>
        private ProductType productTypeID;
        private int sequenceNumber;
        /// <summary>
        /// The two thresholds are separate nullable values, so either one may be null while the
        /// other holds a number.
        /// </summary>
        private int? maximumWeightThreshold;
        private int? minimumWeightThreshold;
        private bool isHash;
        private int? hashProductTypeID;
        #pragma warning restore 1591

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }

            set
            {
                // Returning early on an equal value keeps listeners from seeing a change event
                // when the same ID is assigned again.
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                // Ordinal comparison is case-sensitive and ignores culture, so changing "Dock" to
                // "dock" raises a notification, and null and the empty string count as different
                // values.
                if (string.Equals(this.description, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.description = value;
                this.NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Gets or sets the PlantID.
        /// </summary>
        public int PlantID
        {
            get
            {
                return this.plantID;
            }

            set
            {
                if (this.plantID == value)
                {
                    return;
                }

                this.plantID = value;
                this.NotifyPropertyChanged(nameof(PlantID));
            }
        }

        /// <summary>
        /// Gets or sets the ScaleID.
        /// </summary>
        public int? ScaleID
        {
            get
            {
                return this.scaleID;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a number as
                // unequal, so null to 5 or 5 to null notifies, while null to null returns early.
                if (System.Nullable.Equals(this.scaleID, value))
                {
                    return;
                }

                this.scaleID = value;
                this.NotifyPropertyChanged(nameof(ScaleID));
            }
        }

        /// <summary>
        /// Gets or sets the ProductTypeID.
        /// </summary>
        public ProductType ProductTypeID
        {
            get
            {
                return this.productTypeID;
            }

            set
            {
                // Enum members compare by their underlying value, so assigning the member already
                // held returns without notifying.
                if (this.productTypeID == value)
                {
                    return;
                }

                this.productTypeID = value;
                this.NotifyPropertyChanged(nameof(ProductTypeID));
            }
        }

        /// <summary>
        /// Gets or sets the SequenceNumber.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                return this.sequenceNumber;
            }

            set
            {
                // No range is checked, so zero or a negative sequence number is stored and
                // announced like any other value.
                if (this.sequenceNumber == value)
                {
                    return;
                }

                this.sequenceNumber = value;
                this.NotifyPropertyChanged(nameof(SequenceNumber));
            }
        }

        /// <summary>
        /// Gets or sets the MaximumWeightThreshold.
        /// </summary>
        public int? MaximumWeightThreshold
        {
            get
            {
                return this.maximumWeightThreshold;
            }

            set
            {
                // Uses the same null-aware check as ScaleID; setting 1000 when the field already
                // holds 1000 returns early, while setting null over 1000 notifies.
                if (System.Nullable.Equals(this.maximumWeightThreshold, value))
                {
                    return;
                }

                this.maximumWeightThreshold = value;
                this.NotifyPropertyChanged(nameof(MaximumWeightThreshold));
            }
        }

        /// <summary>
        /// Gets or sets the MinimumWeightThreshold.
        /// </summary>
        public int? MinimumWeightThreshold
        {
            get
            {
                return this.minimumWeightThreshold;
            }

            set
            {
                if (System.Nullable.Equals(this.minimumWeightThreshold, value))
                {
                    return;
                }

                this.minimumWeightThreshold = value;
                this.NotifyPropertyChanged(nameof(MinimumWeightThreshold));
            }
        }

        /// <summary>
        /// Gets or sets the IsHash.
        /// </summary>
        public bool IsHash
        {
            get
            {
                return this.isHash;
            }

            set
            {
                if (this.isHash == value)
                {
                    return;
                }

                this.isHash = value;
                this.NotifyPropertyChanged(nameof(IsHash));
            }
        }

        /// <summary>
        /// Gets or sets the HashProductTypeID.
        /// </summary>
        public int? HashProductTypeID
        {
            get
            {
                return this.hashProductTypeID;
            }

            set
            {
                // Compared the same way as the other nullable ints, so a plain int ID can be
                // cleared to null and that change is announced.
                if (System.Nullable.Equals(this.hashProductTypeID, value))
                {
                    return;
                }

                this.hashProductTypeID = value;
                this.NotifyPropertyChanged(nameof(HashProductTypeID));
            }
        }
    }
}

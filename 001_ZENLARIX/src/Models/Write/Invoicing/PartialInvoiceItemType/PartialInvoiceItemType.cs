using BriteLor.Properties;
using System.Collections.Generic;

namespace ZENLARIX.Models.Write.Invoicing.PartialInvoiceItemType
{
    /// <summary>
    /// This represents information about a particular amount within
    /// partial invoices
    /// </summary>
    public class PartialAmountInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// This is only a display label. The partial invoice item type treats a null or whitespace
        /// value here as missing input.
        /// </summary>
        private string label;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this amount
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                // Ordinal, case-sensitive comparison. Null and an empty string count as different
                // values, so moving between them raises a notice.
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about a particular date within
    /// partial invoices
    /// </summary>
    public class PartialDateInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// This is a display label for the date column. It is required when the owning item type is
        /// validated.
        /// </summary>
        private string label;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this date
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about an entity identifier within
    /// partial invoices
    /// </summary>
    public class PartialEntityIdentifierInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// This is a display label for the entity identifier. It is required when the owning item
        /// type is validated.
        /// </summary>
        private string label;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this entity identifier
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about a particular flat rate within
    /// partial invoices
    /// </summary>
    public class PartialFlatRateInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// The rate is not checked against any range here, so zero and negative values are
        /// accepted.
        /// </summary>
        private decimal rate;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The flat rate
        /// </summary>
        public decimal Rate
        {
            get
            {
                return rate;
            }
            set
            {
                // decimal equality ignores scale, so replacing 1.0m with 1.00m raises no notice
                // and keeps the old scale. Any formatting that depends on the trailing zeros will
                // not see the change.
                if (decimal.Equals(rate, value))
                {
                    return;
                }

                rate = value;
                NotifyPropertyChanged(nameof(Rate));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents a single partial invoice item type within Harvest Soft.
    /// </summary>
    public class PartialInvoiceItemType : EditableModel
    {
        #region Fields

        /// <summary>
        /// Validation does not check this ID, so zero is allowed. A zero ID can therefore pass
        /// validation.
        /// </summary>
        private int id;
        /// <summary>
        /// Zero is the only crop year rejected by validation. Negative or implausible years pass.
        /// </summary>
        private int cropYear;
        private string title;
        private string description;
        private PartialInvoiceItemTypeDefinition definition;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The unique ID of the partial invoice item type within Harvest Soft.
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// The crop year to which this partial invoice item type is relevant.
        /// </summary>
        public int CropYear
        {
            get
            {
                return cropYear;
            }
            set
            {
                if (cropYear == value)
                {
                    return;
                }

                cropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }

        /// <summary>
        /// The title of the invoice item type.
        /// </summary>
        /// <remarks>
        /// This is intended as a human-readable title to distinguish this
        /// invoice item type from others.
        /// </remarks>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (string.Equals(title, value))
                {
                    return;
                }

                title = value;
                NotifyPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// The description of the invoice item type.
        /// </summary>
        /// <remarks>
        /// This is intended as an additional human-readable description.
        /// </remarks>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (string.Equals(description, value))
                {
                    return;
                }

                description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// The definition for the invoice item type
        /// </summary>
        public PartialInvoiceItemTypeDefinition Definition
        {
            get
            {
                return definition;
            }
            set
            {
                // The definition is compared by reference unless it overrides Equals. Edits made
                // inside the same definition raise notices on the definition itself, not on this
                // property.
                if (Equals(definition, value))
                {
                    return;
                }

                definition = value;
                NotifyPropertyChanged(nameof(Definition));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Performs custom model validation
        /// </summary>
        /// <returns>A new ValidationError instance or null upon success</returns>
        protected override ValidationError ValidateModelInternal()
        {
            // This check dereferences Definition and its entity identifier, date, quantity, rate
            // and amount objects. All six must be non-null before validation runs. The checks
            // short-circuit left to right, so a blank title returns before Definition is touched.
            if (string.IsNullOrWhiteSpace(Title) ||
                CropYear == 0 ||
                Definition.InvoiceEngineVersion == 0 ||
                string.IsNullOrWhiteSpace(Definition.EntityIdentifierInformation.Label) ||
                string.IsNullOrWhiteSpace(Definition.DateInformation.Label) ||
                string.IsNullOrWhiteSpace(Definition.QuantityInformation.Label) ||
                string.IsNullOrWhiteSpace(Definition.RateInformation.Label) ||
                string.IsNullOrWhiteSpace(Definition.AmountInformation.Label))
            {
                // One generic message covers every failed field, so the user is not told which
                // input is missing.
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }

            // Null signals success to the validation framework. The tiered and flat rate
            // information are never inspected, so either may be absent.
            return null;
        }

        #endregion Methods
    }

    /// <summary>
    /// This represents information about a particular partial invoice item type within
    /// Harvest Soft.
    /// </summary>
    public class PartialInvoiceItemTypeDefinition : BaseModel
    {
        #region Fields

        /// <summary>
        /// Zero means unset, and the owning item type rejects it during validation.
        /// </summary>
        private int invoiceEngineVersion;
        private PartialRateInformation rateInformation;
        private PartialQuantityInformation quantityInformation;
        private PartialAmountInformation amountInformation;
        /// <summary>
        /// This is optional. Nothing in the owning item type's validation reads it, so it may stay
        /// null.
        /// </summary>
        private PartialTieredRateInformation tieredRateInformation;
        /// <summary>
        /// This is optional as well and is not read by validation.
        /// </summary>
        private PartialFlatRateInformation flatRateInformation;
        private PartialDateInformation dateInformation;
        private PartialEntityIdentifierInformation entityIdentifierInformation;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The version of the invoice engine we are using
        /// </summary>
        public int InvoiceEngineVersion
        {
            get
            {
                return invoiceEngineVersion;
            }
            set
            {
                if (invoiceEngineVersion == value)
                {
                    return;
                }

                invoiceEngineVersion = value;
                NotifyPropertyChanged(nameof(InvoiceEngineVersion));
            }
        }

        /// <summary>
        /// Information about any calculated rates being used
        /// </summary>
        public PartialRateInformation RateInformation
        {
            get
            {
                return rateInformation;
            }
            set
            {
                // The information objects are compared by reference unless they override Equals.
                // Changing a child's Label notifies on the child only, not on this property.
                if (Equals(rateInformation, value))
                {
                    return;
                }

                rateInformation = value;
                NotifyPropertyChanged(nameof(RateInformation));
            }
        }

        /// <summary>
        /// Information about any quantity fields being used
        /// </summary>
        public PartialQuantityInformation QuantityInformation
        {
            get
            {
                return quantityInformation;
            }
            set
            {
                if (Equals(quantityInformation, value))
                {
                    return;
                }

                quantityInformation = value;
                NotifyPropertyChanged(nameof(QuantityInformation));
            }
        }

        /// <summary>
        /// Information about the amounts being displayed
        /// </summary>
        public PartialAmountInformation AmountInformation
        {
            get
            {
                return amountInformation;
            }
            set
            {
                if (Equals(amountInformation, value))
                {
                    return;
                }

                amountInformation = value;
                NotifyPropertyChanged(nameof(AmountInformation));
            }
        }

        /// <summary>
        /// Information about any tiered rates that are being used
        /// </summary>
        public PartialTieredRateInformation TieredRateInformation
        {
            get
            {
                return tieredRateInformation;
            }
            set
            {
                if (Equals(tieredRateInformation, value))
                {
                    return;
                }

                tieredRateInformation = value;
                NotifyPropertyChanged(nameof(TieredRateInformation));
            }
        }

        /// <summary>
        /// Information about any flat rates being used
        /// </summary>
        public PartialFlatRateInformation FlatRateInformation
        {
            get
            {
                return flatRateInformation;
            }
            set
            {
                if (Equals(flatRateInformation, value))
                {
                    return;
                }

                flatRateInformation = value;
                NotifyPropertyChanged(nameof(FlatRateInformation));
            }
        }

        /// <summary>
        /// Information about any dates being used
        /// </summary>
        public PartialDateInformation DateInformation
        {
            get
            {
                return dateInformation;
            }
            set
            {
                if (Equals(dateInformation, value))
                {
                    return;
                }

                dateInformation = value;
                NotifyPropertyChanged(nameof(DateInformation));
            }
        }

        /// <summary>
        /// Information about any entity identifiers being used
        /// </summary>
        public PartialEntityIdentifierInformation EntityIdentifierInformation
        {
            get
            {
                return entityIdentifierInformation;
            }
            set
            {
                if (Equals(entityIdentifierInformation, value))
                {
                    return;
                }

                entityIdentifierInformation = value;
                NotifyPropertyChanged(nameof(EntityIdentifierInformation));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about a particular quantity within
    /// partial invoices
    /// </summary>
    /// <remarks>
    /// This is used for quantity labels
    /// </remarks>
    public class PartialQuantityInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// This is a display label for quantities. It is required when the owning item type is
        /// validated.
        /// </summary>
        private string label;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this quantity
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about a particular rate within
    /// partial invoices
    /// </summary>
    /// <remarks>
    /// This is used for rate labels
    /// </remarks>
    public class PartialRateInformation : BaseModel
    {
        #region Fields

        /// <summary>
        /// This is a display label for the calculated rate. It is required when the owning item
        /// type is validated.
        /// </summary>
        private string label;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this rate
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This represents information about a particular tiered rate within invoice item
    /// types within Harvest Soft.
    /// </summary>
    public class PartialTieredRateInformation : BaseModel
    {
        #region Fields

        private string label;
        private bool isMinimumInclusive;
        /// <summary>
        /// Equality below is by reference, so only assigning a different sequence notifies. Changes
        /// made inside the current sequence are not announced.
        /// </summary>
        private IEnumerable<Tier> tiers;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The label used to refer to this rate
        /// </summary>
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                // Ordinal, case-sensitive comparison. Null and an empty string are distinct, so
                // switching between them notifies.
                if (string.Equals(label, value))
                {
                    return;
                }

                label = value;
                NotifyPropertyChanged(nameof(Label));
            }
        }

        /// <summary>
        /// Whether or not the minimum for a tier is inclusive
        /// </summary>
        public bool IsMinimumInclusive
        {
            get
            {
                return isMinimumInclusive;
            }
            set
            {
                if (isMinimumInclusive == value)
                {
                    return;
                }

                isMinimumInclusive = value;
                NotifyPropertyChanged(nameof(IsMinimumInclusive));
            }
        }

        /// <summary>
        /// The tiers for this rate
        /// </summary>
        public IEnumerable<Tier> Tiers
        {
            get
            {
                return tiers;
            }
            set
            {
                if (Equals(tiers, value))
                {
                    return;
                }

                tiers = value;
                NotifyPropertyChanged(nameof(Tiers));
            }
        }

        #endregion Properties
    }
}

namespace ZENLARIX.Models.Write.Growers
{
    using ZENLARIX.Models.Write.Identities;

    using BriteLor.Properties;

    /// <summary>
    /// A grower entity.
    /// </summary>
    public class GrowerInformation : EditableModel
    {
        private int _id;
        /// <summary>
        /// Grower details are kept per crop year, so one grower may have a separate record for each
        /// year.
        /// </summary>
        private int _cropYear;
        private int _growerID;
        /// <summary>
        /// Left null until assigned; callers reading it must allow for null.
        /// </summary>
        private Identification _identification;
        /// <summary>
        /// Null means the grower has no default carrier.
        /// </summary>
        private int? _defaultCarrierID;
        private bool _allowsUncommittedProduct;
        /// <summary>
        /// The invoice scheme and bill-to entity are optional, so null means none is set.
        /// </summary>
        private int? _invoiceSchemeID;
        private InvoiceBillToEntityType? _billToEntity;

        /// <summary>
        /// Gets or sets the model ID (0 indicates a new model).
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
        /// Gets or sets the crop year.
        /// </summary>
        public int CropYear
        {
            get
            {
                return _cropYear;
            }

            set
            {
                if (_cropYear == value)
                {
                    return;
                }

                _cropYear = value;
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
        /// Gets or sets the grower identification.
        /// </summary>
        public Identification Identification
        {
            get
            {
                return _identification;
            }

            set
            {
                // Object.Equals compares by reference unless Identification overrides Equals, so
                // assigning a different instance with the same content still raises a change.
                if (Equals(_identification, value))
                {
                    return;
                }

                _identification = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the default carrier ID (if any).
        /// </summary>
        public int? DefaultCarrierID
        {
            get
            {
                return _defaultCarrierID;
            }

            set
            {
                if (_defaultCarrierID == value)
                {
                    return;
                }

                _defaultCarrierID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this grower allows uncommitted product to be scheduled (and,
        /// therefore, have the possibility of being "called" into the warehouse during the season if that was ever
        /// desirable).
        /// </summary>
        public bool AllowsUncommittedProduct
        {
            get
            {
                return _allowsUncommittedProduct;
            }

            set
            {
                // Only a real toggle of the flag notifies listeners.
                if (_allowsUncommittedProduct == value)
                {
                    return;
                }

                _allowsUncommittedProduct = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the invoice scheme ID associated with this grower.
        /// </summary>
        public int? InvoiceSchemeID
        {
            get
            {
                return _invoiceSchemeID;
            }

            set
            {
                if (_invoiceSchemeID == value)
                {
                    return;
                }

                _invoiceSchemeID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the bill-to entity type.
        /// </summary>
        public InvoiceBillToEntityType? BillToEntity
        {
            get
            {
                return _billToEntity;
            }

            set
            {
                if (_billToEntity == value)
                {
                    return;
                }

                _billToEntity = value;
                NotifyPropertyChanged();
            }
        }
    }
}

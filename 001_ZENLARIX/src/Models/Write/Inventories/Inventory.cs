/*
 * Holds the editable fields of one inventory record and passes its validation into the tag-model
 * pipeline. Each property setter compares the new value with its backing field and, only on a real
 * change, stores it and calls NotifyPropertyChanged with the property's name. Assigning the same
 * value twice therefore raises at most one notification. Most identifiers, weights and type fields
 * are nullable, so an incomplete record can exist while it is being edited; subclasses such as
 * HashInventory decide which of them are required. ValidateTagModelInternal is sealed here and
 * forwards to the virtual ValidateInventoryModelInternal, which is the one hook derived
 * inventories override.
 */
using System;

namespace ZENLARIX.Models.Write.Inventories
{
    /// <summary>
    /// Base for inventory write models. It defines no required fields of its own, so a plain
    /// Inventory passes its own validation step and depends on derived types to add rules.
    /// </summary>
    public class Inventory : TagModel
    {
        /// <summary>
        /// Backing fields. The nullable ones use null for not set, while ID, CropYear, SiteID and
        /// the two flags default to 0 or false.
        /// </summary>
        private int _id;
        private int _cropYear;
        private int? _contractID;
        private int _siteID;
        private int? _handlerID;
        private int? _handlerInformationID;
        private string _handlerBinID;
        private ProductType? _productTypeID;
        private FarmingType? _farmingTypeID;
        private int? _staticVarietyID;
        private int? _inventoryContainerTypeID;
        private int? _inventoryContainerLogiTagID;
        private int? _originalRunID;
        private int? _originalRunPlantID;
        private string _originalRunPlantDescription;
        private int? _plantOutputID;
        private decimal? _grossWeightLbs;
        private decimal? _tareWeightLbs;
        private decimal? _netWeightLbs;
        private bool _isPurgeBin;
        private bool _isHash;
        private int? _hashProductTypeID;
        private DateTimeOffset? _productionDTS;

        public int ID
        {
            get { return _id; }
            set
            {
                // The setter skips the store and the notification when nothing changes, and the
                // other value-type setters use the same guard.
                if (_id == value)
                {
                    return;
                }
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// This property is non-nullable, so it holds 0 when never set, and nothing in this class
        /// rejects that value.
        /// </summary>
        public int CropYear
        {
            get { return _cropYear; }
            set
            {
                if (_cropYear == value)
                {
                    return;
                }
                _cropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }

        public int? ContractID
        {
            get { return _contractID; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus 0 as different, so
                // clearing a set ID does raise a notification.
                if (Nullable.Equals(_contractID, value))
                {
                    return;
                }
                _contractID = value;
                NotifyPropertyChanged("ContractID");
            }
        }

        public int SiteID
        {
            get { return _siteID; }
            set
            {
                if (_siteID == value)
                {
                    return;
                }
                _siteID = value;
                NotifyPropertyChanged("SiteID");
            }
        }

        /// <summary>
        /// HashInventory requires HandlerID, but no validator here checks HandlerInformationID or
        /// HandlerBinID.
        /// </summary>
        public int? HandlerID
        {
            get { return _handlerID; }
            set
            {
                if (Nullable.Equals(_handlerID, value))
                {
                    return;
                }
                _handlerID = value;
                NotifyPropertyChanged("HandlerID");
            }
        }

        public int? HandlerInformationID
        {
            get { return _handlerInformationID; }
            set
            {
                if (Nullable.Equals(_handlerInformationID, value))
                {
                    return;
                }
                _handlerInformationID = value;
                NotifyPropertyChanged("HandlerInformationID");
            }
        }

        public string HandlerBinID
        {
            get { return _handlerBinID; }
            set
            {
                // The ordinal comparison is case-sensitive: changing "A1" to "a1" raises a
                // notification, and null and the empty string count as different values.
                if (string.Equals(_handlerBinID, value, StringComparison.Ordinal))
                {
                    return;
                }
                _handlerBinID = value;
                NotifyPropertyChanged("HandlerBinID");
            }
        }

        /// <summary>
        /// This is a nullable enum, so an unselected product type is null rather than the enum's
        /// default member; HashInventory rejects null here.
        /// </summary>
        public ProductType? ProductTypeID
        {
            get { return _productTypeID; }
            set
            {
                if (Nullable.Equals(_productTypeID, value))
                {
                    return;
                }
                _productTypeID = value;
                NotifyPropertyChanged("ProductTypeID");
            }
        }

        public FarmingType? FarmingTypeID
        {
            get { return _farmingTypeID; }
            set
            {
                if (Nullable.Equals(_farmingTypeID, value))
                {
                    return;
                }
                _farmingTypeID = value;
                NotifyPropertyChanged("FarmingTypeID");
            }
        }

        public int? StaticVarietyID
        {
            get { return _staticVarietyID; }
            set
            {
                if (Nullable.Equals(_staticVarietyID, value))
                {
                    return;
                }
                _staticVarietyID = value;
                NotifyPropertyChanged("StaticVarietyID");
            }
        }

        /// <summary>
        /// This is one of the three IDs HashInventory requires before it checks tare.
        /// </summary>
        public int? InventoryContainerTypeID
        {
            get { return _inventoryContainerTypeID; }
            set
            {
                if (Nullable.Equals(_inventoryContainerTypeID, value))
                {
                    return;
                }
                _inventoryContainerTypeID = value;
                NotifyPropertyChanged("InventoryContainerTypeID");
            }
        }

        public int? InventoryContainerLogiTagID
        {
            get { return _inventoryContainerLogiTagID; }
            set
            {
                if (Nullable.Equals(_inventoryContainerLogiTagID, value))
                {
                    return;
                }
                _inventoryContainerLogiTagID = value;
                NotifyPropertyChanged("InventoryContainerLogiTagID");
            }
        }

        public int? OriginalRunID
        {
            get { return _originalRunID; }
            set
            {
                if (Nullable.Equals(_originalRunID, value))
                {
                    return;
                }
                _originalRunID = value;
                NotifyPropertyChanged("OriginalRunID");
            }
        }

        public int? OriginalRunPlantID
        {
            get { return _originalRunPlantID; }
            set
            {
                if (Nullable.Equals(_originalRunPlantID, value))
                {
                    return;
                }
                _originalRunPlantID = value;
                NotifyPropertyChanged("OriginalRunPlantID");
            }
        }

        public string OriginalRunPlantDescription
        {
            get { return _originalRunPlantDescription; }
            set
            {
                if (string.Equals(_originalRunPlantDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _originalRunPlantDescription = value;
                NotifyPropertyChanged("OriginalRunPlantDescription");
            }
        }

        public int? PlantOutputID
        {
            get { return _plantOutputID; }
            set
            {
                if (Nullable.Equals(_plantOutputID, value))
                {
                    return;
                }
                _plantOutputID = value;
                NotifyPropertyChanged("PlantOutputID");
            }
        }

        /// <summary>
        /// Gross, tare and net weights are stored independently, and nothing here recomputes net
        /// when gross or tare changes.
        /// </summary>
        public decimal? GrossWeightLbs
        {
            get { return _grossWeightLbs; }
            set
            {
                // Nullable.Equals on decimals compares values, so changing 100.0 to 100.00 counts
                // as equal and raises no notification.
                if (Nullable.Equals(_grossWeightLbs, value))
                {
                    return;
                }
                _grossWeightLbs = value;
                NotifyPropertyChanged("GrossWeightLbs");
            }
        }

        public decimal? TareWeightLbs
        {
            get { return _tareWeightLbs; }
            set
            {
                if (Nullable.Equals(_tareWeightLbs, value))
                {
                    return;
                }
                _tareWeightLbs = value;
                NotifyPropertyChanged("TareWeightLbs");
            }
        }

        public decimal? NetWeightLbs
        {
            get { return _netWeightLbs; }
            set
            {
                if (Nullable.Equals(_netWeightLbs, value))
                {
                    return;
                }
                _netWeightLbs = value;
                NotifyPropertyChanged("NetWeightLbs");
            }
        }

        /// <summary>
        /// A plain bool flag with the same change guard; false is both the default and the unset
        /// state.
        /// </summary>
        public bool IsPurgeBin
        {
            get { return _isPurgeBin; }
            set
            {
                if (_isPurgeBin == value)
                {
                    return;
                }
                _isPurgeBin = value;
                NotifyPropertyChanged("IsPurgeBin");
            }
        }

        /// <summary>
        /// IsHash is independent of the HashInventory subclass, and setting it does not change
        /// which validation runs.
        /// </summary>
        public bool IsHash
        {
            get { return _isHash; }
            set
            {
                if (_isHash == value)
                {
                    return;
                }
                _isHash = value;
                NotifyPropertyChanged("IsHash");
            }
        }

        /// <summary>
        /// HashProductTypeID is a plain nullable int, unlike ProductTypeID, which uses the
        /// ProductType enum.
        /// </summary>
        public int? HashProductTypeID
        {
            get { return _hashProductTypeID; }
            set
            {
                if (Nullable.Equals(_hashProductTypeID, value))
                {
                    return;
                }
                _hashProductTypeID = value;
                NotifyPropertyChanged("HashProductTypeID");
            }
        }

        /// <summary>
        /// DateTimeOffset equality compares the instant, so the same moment given in two different
        /// offsets counts as unchanged.
        /// </summary>
        public DateTimeOffset? ProductionDTS
        {
            get { return _productionDTS; }
            set
            {
                if (Nullable.Equals(_productionDTS, value))
                {
                    return;
                }
                _productionDTS = value;
                NotifyPropertyChanged("ProductionDTS");
            }
        }

        /// <summary>
        /// Sealed so that no inventory subclass can bypass this redirection; all inventory rules go
        /// through ValidateInventoryModelInternal.
        /// </summary>
        protected sealed override ValidationError ValidateTagModelInternal()
        {
            return ValidateInventoryModelInternal();
        }

        /// <summary>
        /// Returns null, meaning no error at this level. Overrides such as HashInventory return
        /// their first failed rule and otherwise fall through to this null.
        /// </summary>
        protected virtual ValidationError ValidateInventoryModelInternal()
        {
            return null;
        }
    }
}

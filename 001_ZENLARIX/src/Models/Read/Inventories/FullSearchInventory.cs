/*
 * Holds one inventory record from a full search as a bindable model. Each settable property stores
 * into a private field and calls the inherited NotifyPropertyChanged, but only when the new value
 * differs from the stored one. Several read-only texts are derived from stored values: the
 * container, farming, product and shipment-status descriptions, a grower/field label and two
 * location texts. The setters behind them also announce each derived property by name, before
 * announcing themselves. No setter validates or converts its input, and TagEntityType is fixed to
 * TagEntityTypes.Inventory.
 */
using BriteLor.Utilities;

namespace ZENLARIX.Models.Read.Inventories;

public class FullSearchInventory : TagModel
{
    /// <summary>
    /// The string fields start out null despite their non-nullable type, so their getters return
    /// null until assigned. Assigning null to a field that is still null counts as no change and
    /// raises nothing.
    /// </summary>
    private string _displayID = null!;
    private int _cropYear = 0;
    private DisplayInventoryContainerType? _inventoryContainerTypeID = null!;
    private string _handlerBinID = null!;
    private string _growerName = null!;
    private string _fieldName = null!;
    private string _varietyDescription = null!;
    private FarmingType? _farmingTypeID = null!;
    private ProductType? _productTypeID = null!;
    private int _originalRunID = 0;
    private string _plantOutputDescription = null!;
    private string _handlerName = null!;
    private decimal? _grossWeightLbs = null!;
    private decimal? _tareWeightLbs = null!;
    private decimal? _netWeightLbs = null!;
    private string _usdaCertificateNumber = null!;
    private decimal? _usdaMeatWeightLbs = null!;
    private InventoryLocation? _inventoryLocation = null!;
    private int? _outboundShipmentID = null!;
    private string _outboundShippingManifestNumber = null!;
    private DateTimeOffset? _shipmentLoadedDTS;
    private OutboundShipmentStatus? _shipmentStatus = null!;
    private bool _isPurgeBin = false;
    private bool _isBulk = false;
    private bool _isHash = false;
    private string _hashProductType = null!;
    private bool _manualEntry = false;
    private bool _markedForCorrection = false;
    /// <summary>
    /// Starts at the default DateTimeOffset rather than null, so an unset production time cannot be
    /// told apart from an explicitly assigned default value.
    /// </summary>
    private DateTimeOffset _productionDTS = default;

    public string DisplayID { get => _displayID; 
        set
        {
            // Ordinal comparison is case-sensitive and culture-independent, so changing only
            // letter case, such as "ab12" to "AB12", counts as a change and raises a notification.
            if (string.Equals(_displayID, value, StringComparison.Ordinal))
            {
                return;
            }

            _displayID = value;
            NotifyPropertyChanged();
        }
    }

    public int CropYear
    {
        get => _cropYear; set
        {
            if (_cropYear == value)
            {
                return;
            }
            _cropYear = value;
            NotifyPropertyChanged();
        }
    }

    public DisplayInventoryContainerType? InventoryContainerTypeID
    {
        get => _inventoryContainerTypeID;
        set
        {
            if (_inventoryContainerTypeID == value)
            {
                return;
            }

            _inventoryContainerTypeID = value;
            // The derived description is announced as well, because it reads this field. Both
            // notifications fire after the assignment, so a listener reacting to either name sees
            // the new value.
            NotifyPropertyChanged(nameof(InventoryContainerTypeDescription));
            NotifyPropertyChanged(nameof(InventoryContainerTypeID));
        }
    }

    /// <summary>
    /// The nullable container type goes to GetEnumDescription as is. This property supplies no
    /// fallback text of its own for an unset type, unlike ShipmentStatusDescription.
    /// </summary>
    public string InventoryContainerTypeDescription => InventoryContainerTypeID!.GetEnumDescription()!;

    public string HandlerBinID
    {
        get => _handlerBinID;
        set
        {
            if (string.Equals(_handlerBinID, value, StringComparison.Ordinal))
            {
                return;
            }

            _handlerBinID = value;
            NotifyPropertyChanged();
        }
    }

    public string GrowerName
    {
        get => _growerName;
        set
        {
            if (string.Equals(_growerName, value, StringComparison.Ordinal))
            {
                return;
            }

            _growerName = value;
            // GrowerName and FieldName both feed GrowerFieldDescription, so each of their setters
            // announces it.
            NotifyPropertyChanged(nameof(GrowerFieldDescription));
            NotifyPropertyChanged(nameof(GrowerName));
        }
    }

    public string FieldName
    {
        get => _fieldName;
        set
        {
            if (string.Equals(_fieldName, value, StringComparison.Ordinal))
            {
                return;
            }

            _fieldName = value;
            NotifyPropertyChanged(nameof(GrowerFieldDescription));
            NotifyPropertyChanged(nameof(FieldName));
        }
    }

    /// <summary>
    /// Joins the two names with a slash. For example, "GrowerA" and "Field7" give "GrowerA/Field7".
    /// String concatenation turns null into an empty string, so an unset field name gives
    /// "GrowerA/" and both unset give "/".
    /// </summary>
    public string GrowerFieldDescription => GrowerName + "/" + FieldName;

    public string VarietyDescription
    {
        get => _varietyDescription;
        set
        {
            if (string.Equals(_varietyDescription, value, StringComparison.Ordinal))
            {
                return;
            }

            _varietyDescription = value;
            NotifyPropertyChanged();
        }
    }

    public FarmingType? FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value)
            {
                return;
            }

            _farmingTypeID = value;
            NotifyPropertyChanged(nameof(FarmingTypeDescription));
            NotifyPropertyChanged(nameof(FarmingTypeID));
        }
    }

    /// <summary>
    /// Same pattern as InventoryContainerTypeDescription: the nullable farming type is passed on
    /// without a fallback for an unset value.
    /// </summary>
    public string FarmingTypeDescription => FarmingTypeID!.GetEnumDescription()!;

    public ProductType? ProductTypeID
    {
        get => _productTypeID;
        set
        {
            if (_productTypeID == value)
            {
                return;
            }

            _productTypeID = value;
            NotifyPropertyChanged(nameof(ProductTypeDescription));
            NotifyPropertyChanged(nameof(ProductTypeID));
        }
    }

    /// <summary>
    /// Same pattern for the product type, with no fallback for an unset value.
    /// </summary>
    public string ProductTypeDescription => ProductTypeID!.GetEnumDescription()!;

    public int OriginalRunID
    {
        get => _originalRunID;
        set
        {
            if (_originalRunID == value)
            {
                return;
            }

            _originalRunID = value;
            NotifyPropertyChanged();
        }
    }

    public string PlantOutputDescription
    {
        get => _plantOutputDescription;
        set
        {
            if (string.Equals(_plantOutputDescription, value, StringComparison.Ordinal))
            {
                return;
            }

            _plantOutputDescription = value;
            NotifyPropertyChanged();
        }
    }

    public string HandlerName
    {
        get => _handlerName;
        set
        {
            if (string.Equals(_handlerName, value, StringComparison.Ordinal))
            {
                return;
            }

            _handlerName = value;
            NotifyPropertyChanged();
        }
    }

    public decimal? GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Lifted decimal equality compares numeric value, not scale. Assigning 10.0 over a
            // stored 10.00 counts as no change and keeps 10.00. A null value equals only null.
            if (_grossWeightLbs == value)
            {
                return;
            }

            _grossWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    public decimal? TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            if (_tareWeightLbs == value)
            {
                return;
            }

            _tareWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Net weight is stored as given. Nothing here derives it from gross and tare or keeps the
    /// three weights consistent.
    /// </summary>
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
            {
                return;
            }

            _netWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    public string USDACertificateNumber
    {
        get => _usdaCertificateNumber;
        set
        {
            if (string.Equals(_usdaCertificateNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            _usdaCertificateNumber = value;
            NotifyPropertyChanged();
        }
    }

    public decimal? USDAMeatWeightLbs
    {
        get => _usdaMeatWeightLbs;
        set
        {
            if (_usdaMeatWeightLbs == value)
            {
                return;
            }

            _usdaMeatWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    public InventoryLocation? InventoryLocation
    {
        get => _inventoryLocation;
        set
        {
            // Static Equals handles null on either side. InventoryLocation does not override Equals,
            // so this compares references and an equal but distinct location object replaces the
            // stored one.
            if (Equals(_inventoryLocation, value))
            {
                return;
            }

            _inventoryLocation = value;
            // Both location texts are computed from this object, so they are announced along with
            // the property itself.
            NotifyPropertyChanged(nameof(InventoryLocationArea));
            NotifyPropertyChanged(nameof(InventoryLocationAreaRowStackLevel));
            NotifyPropertyChanged();
        }
    }
    /// <summary>
    /// Empty when no location is set; otherwise the description of the location's area.
    /// </summary>
    public string InventoryLocationArea => InventoryLocation?.Area.Description ?? string.Empty;

    /// <summary>
    /// Uses the location's own Description. The explicit null check gives an empty string for an
    /// unset location, matching InventoryLocationArea.
    /// </summary>
    public string InventoryLocationAreaRowStackLevel => InventoryLocation == null ? string.Empty : InventoryLocation!.Description;

    public int? OutboundShipmentID
    {
        get => _outboundShipmentID;
        set
        {
            // Lifted int equality. Null to null is no change, and null to any ID, including 0, is
            // a change.
            if (_outboundShipmentID == value)
            {
                return;
            }

            _outboundShipmentID = value;
            NotifyPropertyChanged();
        }
    }

    public string OutboundShippingManifestNumber
    {
        get => _outboundShippingManifestNumber;
        set
        {
            if (string.Equals(_outboundShippingManifestNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            _outboundShippingManifestNumber = value;
            NotifyPropertyChanged();
        }
    }

    public DateTimeOffset? ShipmentLoadedDTS
    {
        get => _shipmentLoadedDTS;
        set
        {
            // Nullable DateTimeOffset equality compares the UTC instant. The same moment given
            // with a different offset is treated as unchanged, so the stored offset stays as it
            // was and nothing is raised.
            if (_shipmentLoadedDTS == value)
            {
                return;
            }

            _shipmentLoadedDTS = value;
            NotifyPropertyChanged();
        }
    }

    public OutboundShipmentStatus? ShipmentStatus
    {
        get => _shipmentStatus;
        set
        {
            if (_shipmentStatus == value)
            {
                return;
            }

            _shipmentStatus = value;
            NotifyPropertyChanged(nameof(ShipmentStatusDescription));
            NotifyPropertyChanged(nameof(ShipmentStatus));
        }
    }

    /// <summary>
    /// An unset status shows the Unshipped resource string. A set status is passed to
    /// GetEnumDescription for its text.
    /// </summary>
    public string ShipmentStatusDescription => ShipmentStatus.HasValue ? ShipmentStatus!.GetEnumDescription()! : BriteLor.Properties.Strings.Unshipped;

    public bool IsPurgeBin
    {
        get => _isPurgeBin;
        set
        {
            // The boolean flags are independent of each other. Each setter only compares, stores
            // and announces its own value.
            if (_isPurgeBin == value)
            {
                return;
            }

            _isPurgeBin = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsBulk
    {
        get => _isBulk;
        set
        {
            if (_isBulk == value)
            {
                return;
            }

            _isBulk = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsHash
    {
        get => _isHash;
        set
        {
            if (_isHash == value)
            {
                return;
            }

            _isHash = value;
            NotifyPropertyChanged();
        }
    }

    public string HashProductType
    {
        get => _hashProductType;
        set
        {
            // Stored independently of IsHash. Nothing here requires this text to be set when
            // IsHash is true or cleared when it is false.
            if (string.Equals(_hashProductType, value, StringComparison.Ordinal))
            {
                return;
            }

            _hashProductType = value;
            NotifyPropertyChanged();
        }
    }

    public bool ManualEntry
    {
        get => _manualEntry;
        set
        {
            if (_manualEntry == value)
            {
                return;
            }

            _manualEntry = value;
            NotifyPropertyChanged();
        }
    }

    public bool MarkedForCorrection
    {
        get => _markedForCorrection;
        set
        {
            if (_markedForCorrection == value)
            {
                return;
            }

            _markedForCorrection = value;
            NotifyPropertyChanged();
        }
    }

    public DateTimeOffset ProductionDTS
    {
        get => _productionDTS;
        set
        {
            // Uses the same instant-based comparison as ShipmentLoadedDTS. A new value that
            // differs only in offset is neither stored nor announced.
            if (DateTimeOffset.Equals(_productionDTS, value))
            {
                return;
            }

            _productionDTS = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Fixed for every instance, so this record is always reported to the TagModel base as
    /// TagEntityTypes.Inventory, whatever its field values.
    /// </summary>
    public override TagEntityTypes TagEntityType => TagEntityTypes.Inventory;
}

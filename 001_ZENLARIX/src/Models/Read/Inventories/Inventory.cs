/*
 * Holds one inventory record as a set of change-notifying properties that a bound view can read
 * and edit, and identifies itself to the TagModel base as an Inventory entity. Every settable
 * property follows one pattern: compare the incoming value with its backing field, return early
 * when they are equal, otherwise store it and raise NotifyPropertyChanged with its own name.
 * Several read-only properties are computed on each read from other fields rather than stored, so
 * the setters of their inputs also raise notifications for them. No setter validates or
 * cross-checks values, so pairs such as an ID and its display text stay consistent only if the
 * caller fills in both.
 */
using ZENLARIX.Models.Read.Hash;
using BriteLor.Utilities;

namespace ZENLARIX.Models.Read.Inventories;

/// <summary>
/// Inherits NotifyPropertyChanged from TagModel, and overrides TagEntityType at the bottom of the
/// class.
/// </summary>
public class Inventory : TagModel
{
    /// <summary>
    /// A plain int that defaults to 0 until assigned; unlike the nullable IDs further down, it
    /// cannot express the absence of a value.
    /// </summary>
    private int _Id;

    public int ID
    {
        get => _Id;
        set
        {
            // The early return keeps a repeated assignment of the same value, such as reloading
            // unchanged data, from raising a change event; every setter below uses the same guard.
            if (_Id == value) return;
            _Id = value;
            NotifyPropertyChanged(nameof(ID));
        }
    }

    private int _CropYear;

    public int CropYear
    {
        get => _CropYear;
        set
        {
            if (_CropYear == value) return;
            _CropYear = value;
            NotifyPropertyChanged(nameof(CropYear));
        }
    }

    private string _DisplayID;

    public string DisplayID
    {
        get => _DisplayID;
        set
        {
            // Ordinal comparison matches characters exactly and is case-sensitive, so changing
            // "a1" to "A1" raises a notification. Replacing null with null does not, but replacing
            // null with an empty string does, because the two are not equal.
            if (string.Equals(_DisplayID, value, StringComparison.Ordinal)) return;
            _DisplayID = value;
            NotifyPropertyChanged(nameof(DisplayID));
        }
    }

    private int? _InventoryContainerTypeID;

    public int? InventoryContainerTypeID
    {
        get => _InventoryContainerTypeID;
        set
        {
            // Nullable.Equals treats two nulls as equal and null versus 0 as different, so
            // clearing a value of 0 to null still notifies.
            if (Nullable.Equals(_InventoryContainerTypeID, value)) return;
            _InventoryContainerTypeID = value;
            // InventoryContainerTypeDescription has no backing field and is derived from this ID,
            // so it is announced here as well, before the ID's own name.
            NotifyPropertyChanged(nameof(InventoryContainerTypeDescription));
            NotifyPropertyChanged(nameof(InventoryContainerTypeID));
        }
    }

    private int? _InventoryContainerLogiTagID;

    public int? InventoryContainerLogiTagID
    {
        get => _InventoryContainerLogiTagID;
        set
        {
            if (Nullable.Equals(_InventoryContainerLogiTagID, value)) return;
            _InventoryContainerLogiTagID = value;
            NotifyPropertyChanged(nameof(InventoryContainerLogiTagID));
        }
    }

    private int? _SiteID;

    public int? SiteID
    {
        get => _SiteID;
        set
        {
            if (Nullable.Equals(_SiteID, value)) return;
            _SiteID = value;
            NotifyPropertyChanged(nameof(SiteID));
        }
    }

    private string _SiteDescription;

    public string SiteDescription
    {
        get => _SiteDescription;
        set
        {
            if (string.Equals(_SiteDescription, value, StringComparison.Ordinal)) return;
            _SiteDescription = value;
            NotifyPropertyChanged(nameof(SiteDescription));
        }
    }

    private int? _GrowerID;

    public int? GrowerID
    {
        get => _GrowerID;
        set
        {
            if (Nullable.Equals(_GrowerID, value)) return;
            _GrowerID = value;
            NotifyPropertyChanged(nameof(GrowerID));
        }
    }

    private string _GrowerName;

    public string GrowerName
    {
        get => _GrowerName;
        set
        {
            if (string.Equals(_GrowerName, value, StringComparison.Ordinal)) return;
            _GrowerName = value;
            NotifyPropertyChanged(nameof(GrowerName));
        }
    }

    private int? _FieldID;

    public int? FieldID
    {
        get => _FieldID;
        set
        {
            if (Nullable.Equals(_FieldID, value)) return;
            _FieldID = value;
            NotifyPropertyChanged(nameof(FieldID));
        }
    }

    private string _FieldName;

    public string FieldName
    {
        get => _FieldName;
        set
        {
            if (string.Equals(_FieldName, value, StringComparison.Ordinal)) return;
            _FieldName = value;
            NotifyPropertyChanged(nameof(FieldName));
        }
    }

    /// <summary>
    /// Non-nullable, unlike StaticHandlerID below, so an unset handler reads as 0 rather than null.
    /// </summary>
    private int _HandlerID;

    public int HandlerID
    {
        get => _HandlerID;
        set
        {
            if (_HandlerID == value) return;
            _HandlerID = value;
            NotifyPropertyChanged(nameof(HandlerID));
        }
    }

    private string _HandlerName;

    public string HandlerName
    {
        get => _HandlerName;
        set
        {
            if (string.Equals(_HandlerName, value, StringComparison.Ordinal)) return;
            _HandlerName = value;
            NotifyPropertyChanged(nameof(HandlerName));
        }
    }

    private string _HandlerBinID;

    public string HandlerBinID
    {
        get => _HandlerBinID;
        set
        {
            if (string.Equals(_HandlerBinID, value, StringComparison.Ordinal)) return;
            _HandlerBinID = value;
            NotifyPropertyChanged(nameof(HandlerBinID));
        }
    }

    private int? _StaticHandlerID;

    public int? StaticHandlerID
    {
        get => _StaticHandlerID;
        set
        {
            if (Nullable.Equals(_StaticHandlerID, value)) return;
            _StaticHandlerID = value;
            NotifyPropertyChanged(nameof(StaticHandlerID));
        }
    }

    /// <summary>
    /// Stored as given; nothing in this class sets it from HandlerID or StaticHandlerID.
    /// </summary>
    private bool _IsLANSALIXHandler;

    public bool IsLANSALIXHandler
    {
        get => _IsLANSALIXHandler;
        set
        {
            if (_IsLANSALIXHandler == value) return;
            _IsLANSALIXHandler = value;
            NotifyPropertyChanged(nameof(IsLANSALIXHandler));
        }
    }

    private int? _StaticVarietyID;

    public int? StaticVarietyID
    {
        get => _StaticVarietyID;
        set
        {
            if (Nullable.Equals(_StaticVarietyID, value)) return;
            _StaticVarietyID = value;
            NotifyPropertyChanged(nameof(StaticVarietyID));
        }
    }

    private string _VarietyDescription;

    public string VarietyDescription
    {
        get => _VarietyDescription;
        set
        {
            if (string.Equals(_VarietyDescription, value, StringComparison.Ordinal)) return;
            _VarietyDescription = value;
            NotifyPropertyChanged(nameof(VarietyDescription));
        }
    }

    /// <summary>
    /// Holds the enum itself despite the ID suffix. Its setter also announces
    /// ProductTypeDescription, which is derived from it.
    /// </summary>
    private ProductType? _ProductTypeID;

    public ProductType? ProductTypeID
    {
        get => _ProductTypeID;
        set
        {
            if (Nullable.Equals(_ProductTypeID, value)) return;
            _ProductTypeID = value;
            NotifyPropertyChanged(nameof(ProductTypeDescription));
            NotifyPropertyChanged(nameof(ProductTypeID));
        }
    }

    /// <summary>
    /// Recomputed through the GetEnumDescription extension on every read with no caching, so the
    /// extra notification in the ProductTypeID setter is what tells bound views to read it again.
    /// </summary>
    public string ProductTypeDescription => ProductTypeID.GetEnumDescription();

    private FarmingType? _FarmingTypeID;

    public FarmingType? FarmingTypeID
    {
        get => _FarmingTypeID;
        set
        {
            if (Nullable.Equals(_FarmingTypeID, value)) return;
            _FarmingTypeID = value;
            NotifyPropertyChanged(nameof(FarmingTypeDescription));
            NotifyPropertyChanged(nameof(FarmingTypeID));
        }
    }

    /// <summary>
    /// Derived from FarmingTypeID in the same way as ProductTypeDescription, and refreshed by the
    /// notification in that setter.
    /// </summary>
    public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

    private decimal? _GrossWeightLbs;

    public decimal? GrossWeightLbs
    {
        get => _GrossWeightLbs;
        set
        {
            // Decimal equality compares numeric value, not scale, so assigning 100.00 over 100.0
            // returns early and the stored value keeps its old scale.
            if (Nullable.Equals(_GrossWeightLbs, value)) return;
            _GrossWeightLbs = value;
            NotifyPropertyChanged(nameof(GrossWeightLbs));
        }
    }

    private decimal? _TareWeightLbs;

    public decimal? TareWeightLbs
    {
        get => _TareWeightLbs;
        set
        {
            if (Nullable.Equals(_TareWeightLbs, value)) return;
            _TareWeightLbs = value;
            NotifyPropertyChanged(nameof(TareWeightLbs));
        }
    }

    /// <summary>
    /// Stored independently: setting GrossWeightLbs or TareWeightLbs does not recompute this, and
    /// nothing here checks that it equals gross minus tare.
    /// </summary>
    private decimal? _NetWeightLbs;

    public decimal? NetWeightLbs
    {
        get => _NetWeightLbs;
        set
        {
            if (Nullable.Equals(_NetWeightLbs, value)) return;
            _NetWeightLbs = value;
            NotifyPropertyChanged(nameof(NetWeightLbs));
        }
    }

    /// <summary>
    /// This ID, OriginalRunPlantID and OriginalRunPlantDescription are set separately, and none of
    /// them updates the others.
    /// </summary>
    private int? _OriginalRunID;

    public int? OriginalRunID
    {
        get => _OriginalRunID;
        set
        {
            if (Nullable.Equals(_OriginalRunID, value)) return;
            _OriginalRunID = value;
            NotifyPropertyChanged(nameof(OriginalRunID));
        }
    }

    private int? _OriginalRunPlantID;

    public int? OriginalRunPlantID
    {
        get => _OriginalRunPlantID;
        set
        {
            if (Nullable.Equals(_OriginalRunPlantID, value)) return;
            _OriginalRunPlantID = value;
            NotifyPropertyChanged(nameof(OriginalRunPlantID));
        }
    }

    private string _OriginalRunPlantDescription;

    public string OriginalRunPlantDescription
    {
        get => _OriginalRunPlantDescription;
        set
        {
            if (string.Equals(_OriginalRunPlantDescription, value, StringComparison.Ordinal)) return;
            _OriginalRunPlantDescription = value;
            NotifyPropertyChanged(nameof(OriginalRunPlantDescription));
        }
    }

    private int? _PlantOutputID;

    public int? PlantOutputID
    {
        get => _PlantOutputID;
        set
        {
            if (Nullable.Equals(_PlantOutputID, value)) return;
            _PlantOutputID = value;
            NotifyPropertyChanged(nameof(PlantOutputID));
        }
    }

    /// <summary>
    /// ContractID, ContractNumber and ContractHandler are independent fields; changing the ID
    /// leaves the number and handler text as they were.
    /// </summary>
    private int? _ContractID;

    public int? ContractID
    {
        get => _ContractID;
        set
        {
            if (Nullable.Equals(_ContractID, value)) return;
            _ContractID = value;
            NotifyPropertyChanged(nameof(ContractID));
        }
    }

    private string _ContractNumber;

    public string ContractNumber
    {
        get => _ContractNumber;
        set
        {
            if (string.Equals(_ContractNumber, value, StringComparison.Ordinal)) return;
            _ContractNumber = value;
            NotifyPropertyChanged(nameof(ContractNumber));
        }
    }

    private string _ContractHandler;

    public string ContractHandler
    {
        get => _ContractHandler;
        set
        {
            if (string.Equals(_ContractHandler, value, StringComparison.Ordinal)) return;
            _ContractHandler = value;
            NotifyPropertyChanged(nameof(ContractHandler));
        }
    }

    private int? _OutboundShippingManifestID;

    public int? OutboundShippingManifestID
    {
        get => _OutboundShippingManifestID;
        set
        {
            if (Nullable.Equals(_OutboundShippingManifestID, value)) return;
            _OutboundShippingManifestID = value;
            NotifyPropertyChanged(nameof(OutboundShippingManifestID));
        }
    }

    private string _OutboundShippingManifestNumber;

    public string OutboundShippingManifestNumber
    {
        get => _OutboundShippingManifestNumber;
        set
        {
            if (string.Equals(_OutboundShippingManifestNumber, value, StringComparison.Ordinal)) return;
            _OutboundShippingManifestNumber = value;
            NotifyPropertyChanged(nameof(OutboundShippingManifestNumber));
        }
    }

    private int? _OutboundShipmentID;

    public int? OutboundShipmentID
    {
        get => _OutboundShipmentID;
        set
        {
            if (Nullable.Equals(_OutboundShipmentID, value)) return;
            _OutboundShipmentID = value;
            NotifyPropertyChanged(nameof(OutboundShipmentID));
        }
    }

    private DateTimeOffset? _ShipmentLoadedDTS;

    public DateTimeOffset? ShipmentLoadedDTS
    {
        get => _ShipmentLoadedDTS;
        set
        {
            // DateTimeOffset equality compares the instant, not the offset, so replacing 10:00
            // +00:00 with 05:00 -05:00 counts as equal; the old offset is kept and no event is
            // raised.
            if (Nullable.Equals(_ShipmentLoadedDTS, value)) return;
            _ShipmentLoadedDTS = value;
            NotifyPropertyChanged(nameof(ShipmentLoadedDTS));
        }
    }

    /// <summary>
    /// Three states: null when no value is known, plus true and false.
    /// </summary>
    private bool? _IsShipmentLoadedManually;
    public bool? IsShipmentLoadedManually
    {
        get => _IsShipmentLoadedManually;
        set
        {
            if (Nullable.Equals(_IsShipmentLoadedManually, value)) return;
            _IsShipmentLoadedManually = value;
            NotifyPropertyChanged(nameof(IsShipmentLoadedManually));
        }
    }


    /// <summary>
    /// Casts the raw int to DisplayInventoryContainerType before looking up its description, and
    /// returns null when no type ID is set. The cast succeeds for any int, including ones with no
    /// named member in the enum.
    /// </summary>
    public string InventoryContainerTypeDescription => InventoryContainerTypeID.HasValue ? ((DisplayInventoryContainerType) InventoryContainerTypeID.Value).GetEnumDescription() : null;

    private string _EditRestrictionReason;
    
    public string EditRestrictionReason
    {
        get => _EditRestrictionReason;
        set
        {
            if (string.Equals(_EditRestrictionReason, value, StringComparison.Ordinal)) return;
            _EditRestrictionReason = value;
            // CanEdit and CanDelete both depend only on this reason, so they are announced
            // whenever it changes.
            NotifyPropertyChanged(nameof(CanEdit));
            NotifyPropertyChanged(nameof(CanDelete));
            NotifyPropertyChanged(nameof(EditRestrictionReason));
        }
    }

    /// <summary>
    /// Editing is allowed only when the reason is null or empty. For example, both null and "" give
    /// true, while a single space gives false because it is compared as-is without trimming.
    /// </summary>
    public bool CanEdit => (EditRestrictionReason ?? string.Empty) == string.Empty;
    /// <summary>
    /// Follows CanEdit exactly and has no delete-specific rule of its own.
    /// </summary>
    public bool CanDelete => CanEdit;

    private bool _IsPurgeBin;

    public bool IsPurgeBin
    {
        get => _IsPurgeBin;
        set
        {
            if (_IsPurgeBin == value) return;
            _IsPurgeBin = value;
            NotifyPropertyChanged(nameof(IsPurgeBin));
        }
    }

    private bool _ManualEntry;

    public bool ManualEntry
    {
        get => _ManualEntry;
        set
        {
            if (_ManualEntry == value) return;
            _ManualEntry = value;
            NotifyPropertyChanged(nameof(ManualEntry));
        }
    }

    /// <summary>
    /// Independent of MarkedForCorrectionReason: setting a reason does not set this flag, and
    /// clearing the flag does not clear the reason.
    /// </summary>
    private bool _MarkedForCorrection;

    public bool MarkedForCorrection
    {
        get => _MarkedForCorrection;
        set
        {
            if (_MarkedForCorrection == value) return;
            _MarkedForCorrection = value;
            NotifyPropertyChanged(nameof(MarkedForCorrection));
        }
    }

    private string _MarkedForCorrectionReason;

    public string MarkedForCorrectionReason
    {
        get => _MarkedForCorrectionReason;
        set
        {
            if (string.Equals(_MarkedForCorrectionReason, value, StringComparison.Ordinal)) return;
            _MarkedForCorrectionReason = value;
            NotifyPropertyChanged(nameof(MarkedForCorrectionReason));
        }
    }

    private string _BulkInventoryNotes;

    public string BulkInventoryNotes
    {
        get => _BulkInventoryNotes;
        set
        {
            if (string.Equals(_BulkInventoryNotes, value, StringComparison.Ordinal)) return;
            _BulkInventoryNotes = value;
            NotifyPropertyChanged(nameof(BulkInventoryNotes));
        }
    }

    private DateTimeOffset? _ProductionDTS;

    public DateTimeOffset? ProductionDTS
    {
        get => _ProductionDTS;
        set
        {
            if (Nullable.Equals(_ProductionDTS, value)) return;
            _ProductionDTS = value;
            NotifyPropertyChanged(nameof(ProductionDTS));
        }
    }

    private int? _USDACertificateID;

    public int? USDACertificateID
    {
        get => _USDACertificateID;
        set
        {
            if (Nullable.Equals(_USDACertificateID, value)) return;
            _USDACertificateID = value;
            NotifyPropertyChanged(nameof(USDACertificateID));
        }
    }

    private decimal? _USDAMeatWeightLbs;

    public decimal? USDAMeatWeightLbs
    {
        get => _USDAMeatWeightLbs;
        set
        {
            if (Nullable.Equals(_USDAMeatWeightLbs, value)) return;
            _USDAMeatWeightLbs = value;
            NotifyPropertyChanged(nameof(USDAMeatWeightLbs));
        }
    }

    /// <summary>
    /// Kept separately from CurrentInventoryLocation below; assigning one does not load or clear
    /// the other.
    /// </summary>
    private int? _CurrentInventoryLocationID;

    public int? CurrentInventoryLocationID
    {
        get => _CurrentInventoryLocationID;
        set
        {
            if (Nullable.Equals(_CurrentInventoryLocationID, value)) return;
            _CurrentInventoryLocationID = value;
            NotifyPropertyChanged(nameof(CurrentInventoryLocationID));
        }
    }

    private InventoryLocation _CurrentInventoryLocation;
    public InventoryLocation CurrentInventoryLocation
    {
        get => _CurrentInventoryLocation;
        set
        {
            // object.Equals returns early for the same reference. For a different instance, the
            // result depends on InventoryLocation's own Equals. Changing properties on the object
            // already held raises nothing here, because no new value is assigned.
            if (object.Equals(_CurrentInventoryLocation, value)) return;
            _CurrentInventoryLocation = value;
            NotifyPropertyChanged(nameof(CurrentInventoryLocation));
        }
    }

    /// <summary>
    /// Paired with CurrentInventoryWeightCert in the same loose way as the location ID and location
    /// object.
    /// </summary>
    private int? _CurrentInventoryWeightCertID;
    public int? CurrentInventoryWeightCertID
    {
        get => _CurrentInventoryWeightCertID;
        set
        {
            if (Nullable.Equals(_CurrentInventoryWeightCertID, value)) return;
            _CurrentInventoryWeightCertID = value;
            NotifyPropertyChanged(nameof(CurrentInventoryWeightCertID));
        }
    }

    private InventoryWeightCert _CurrentInventoryWeightCert;
    public InventoryWeightCert CurrentInventoryWeightCert
    {
        get => _CurrentInventoryWeightCert;
        set
        {
            // Same reference check as CurrentInventoryLocation, so in-place changes to the held
            // certificate are not announced by this class.
            if (object.Equals(_CurrentInventoryWeightCert, value)) return;
            _CurrentInventoryWeightCert = value;
            NotifyPropertyChanged(nameof(CurrentInventoryWeightCert));
        }
    }

    private int? _FromInventoryProcessID;
    public int? FromInventoryProcessID
    {
        get => _FromInventoryProcessID;
        set
        {
            if (Nullable.Equals(_FromInventoryProcessID, value)) return;
            _FromInventoryProcessID = value;
            NotifyPropertyChanged(nameof(FromInventoryProcessID));
        }
    }

    private string _FromInventoryProcessDesignDescription;
    public string FromInventoryProcessDesignDescription
    {
        get => _FromInventoryProcessDesignDescription;
        set
        {
            if (string.Equals(_FromInventoryProcessDesignDescription, value, StringComparison.Ordinal)) return;
            _FromInventoryProcessDesignDescription = value;
            // OriginTypeDescription falls back to a resource string only while this is null, so it
            // is announced here.
            NotifyPropertyChanged(nameof(OriginTypeDescription));
            NotifyPropertyChanged(nameof(FromInventoryProcessDesignDescription));
        }
    }

    private int? _ToInventoryProcessID;
    public int? ToInventoryProcessID
    {
        get => _ToInventoryProcessID;
        set
        {
            if (Nullable.Equals(_ToInventoryProcessID, value)) return;
            _ToInventoryProcessID = value;
            NotifyPropertyChanged(nameof(ToInventoryProcessID));
        }
    }

    private DateTimeOffset? _ToInventoryProcessDTS;
    public DateTimeOffset? ToInventoryProcessDTS
    {
        get => _ToInventoryProcessDTS;
        set
        {
            if (Nullable.Equals(_ToInventoryProcessDTS, value)) return;
            _ToInventoryProcessDTS = value;
            // The "(Pending)" suffix in ToInventoryProcessDesignDescriptionWithStatus depends on
            // whether this has a value, so setting or clearing the timestamp announces that
            // property too.
            NotifyPropertyChanged(nameof(ToInventoryProcessDesignDescriptionWithStatus));
            NotifyPropertyChanged(nameof(ToInventoryProcessDTS));
        }
    }


    private string _ToInventoryProcessDesignDescription;
    public string ToInventoryProcessDesignDescription
    {
        get => _ToInventoryProcessDesignDescription;
        set
        {
            if (string.Equals(_ToInventoryProcessDesignDescription, value, StringComparison.Ordinal)) return;
            _ToInventoryProcessDesignDescription = value;
            // Announces the status text before its own name, in the same way as the timestamp
            // setter.
            NotifyPropertyChanged(nameof(ToInventoryProcessDesignDescriptionWithStatus));
            NotifyPropertyChanged(nameof(ToInventoryProcessDesignDescription));
        }
    }

    public string ToInventoryProcessDesignDescriptionWithStatus
    {
        get
        {
            // Without a description there is nothing to decorate, so the result is null even if a
            // timestamp is present.
            if (ToInventoryProcessDesignDescription == null) return null;
            // A timestamp marks the process as done. For example, "Drying" with a timestamp
            // returns "Drying", and without one it returns "Drying (Pending)".
            return ToInventoryProcessDTS.HasValue
                ? ToInventoryProcessDesignDescription
                : ToInventoryProcessDesignDescription + " (Pending)";
        }
    }

    private bool _IsFinished;

    public bool IsFinished
    {
        get => _IsFinished;
        set
        {
            if (_IsFinished == value) return;
            _IsFinished = value;
            NotifyPropertyChanged(nameof(IsFinished));
        }
    }

    /// <summary>
    /// Only null triggers the localized Strings.Run fallback; an empty description is returned
    /// unchanged because ?? does not treat "" as missing.
    /// </summary>
    public string OriginTypeDescription => FromInventoryProcessDesignDescription ?? BriteLor.Properties.Strings.Run;

    /// <summary>
    /// Set independently of HashProductTypeID, HashProductTypeDescription and HashEntries; none of
    /// those setters changes this flag.
    /// </summary>
    private bool _IsHash;
    public bool IsHash
    {
        get => _IsHash;
        set
        {
            if (_IsHash == value) return;
            _IsHash = value;
            NotifyPropertyChanged(nameof(IsHash));
        }
    }

    private int? _HashProductTypeID;
    public int? HashProductTypeID
    {
        get => _HashProductTypeID;
        set
        {
            if (Nullable.Equals(_HashProductTypeID, value)) return;
            _HashProductTypeID = value;
            NotifyPropertyChanged(nameof(HashProductTypeID));
        }
    }

    private string _HashProductTypeDescription;
    public string HashProductTypeDescription
    {
        get => _HashProductTypeDescription;
        set
        {
            if (string.Equals(_HashProductTypeDescription, value, StringComparison.Ordinal)) return;
            _HashProductTypeDescription = value;
            NotifyPropertyChanged(nameof(HashProductTypeDescription));
        }
    }

    /// <summary>
    /// Holds whatever sequence the caller supplies, with no copy taken.
    /// </summary>
    private IEnumerable<HashEntry> _HashEntries;

    public IEnumerable<HashEntry> HashEntries
    {
        get => _HashEntries;
        set
        {
            // The reference check means that adding items to or removing them from the existing
            // collection raises no event; only assigning a different collection instance can
            // notify bound views.
            if (object.Equals(_HashEntries, value)) return;
            _HashEntries = value;
            NotifyPropertyChanged(nameof(HashEntries));
        }
    }

    
    /// <summary>
    /// A byte, so it holds values from 0 to 255.
    /// </summary>
    private byte _TableConstantID;
    public byte TableConstantID
    {
        get => _TableConstantID;
        set
        {
            if (_TableConstantID == value) return;
            _TableConstantID = value;
            NotifyPropertyChanged(nameof(TableConstantID));
        }
    }
    
    /// <summary>
    /// Returns the same value for every instance, so the TagModel base always sees this record as
    /// an Inventory regardless of its field values.
    /// </summary>
    public override TagEntityTypes TagEntityType => TagEntityTypes.Inventory;
}

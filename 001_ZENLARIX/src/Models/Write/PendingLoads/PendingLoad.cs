/*
 * Defines the writable state of a pending load and a derived type, PreEntry, that adds validation.
 * PendingLoad is a flat set of properties over private backing fields. They cover grower, field,
 * handler, variety, dispatch, delivery, receiving, weights, tare references and origin links.
 * Every setter compares the incoming value with the stored one and returns early on a match;
 * otherwise it stores the value and calls NotifyPropertyChanged with the property's name. PreEntry
 * overrides ValidateTagModelInternal to check a trailer conflict first, then a list of required
 * values, and defers to the base TagModel validation only when both checks pass.
 */
using BriteLor.Properties;
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Write.PendingLoads;

/// <summary>
/// PendingLoad only holds state and computes nothing from its properties, so related values such as
/// gross, tare and net weight stay consistent only if whoever sets them keeps them so.
/// </summary>
public class PendingLoad : TagModel
{
    /// <summary>
    /// As with every property here, an unchanged assignment raises nothing: setting ID to 5 twice
    /// calls NotifyPropertyChanged once, on the first assignment only.
    /// </summary>
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;

            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }

    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;

            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }

    /// <summary>
    /// SiteID is nullable here, unlike in OutboundShipment; the lifted == treats null and null as
    /// equal, so clearing an already-null site is a no-op, while moving from null to 3 stores and
    /// notifies.
    /// </summary>
    public int? SiteID
    {
        get => _siteID;
        set
        {
            if (_siteID == value)
                return;

            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }

    /// <summary>
    /// PendingLoadTypeID is a plain int, so a new instance starts at 0 and assigning 0 to it raises
    /// no notification.
    /// </summary>
    public int PendingLoadTypeID
    {
        get => _pendingLoadTypeID;
        set
        {
            if (_pendingLoadTypeID == value)
                return;

            _pendingLoadTypeID = value;
            NotifyPropertyChanged("PendingLoadTypeID");
        }
    }

    /// <summary>
    /// PreEntry requires both GrowerID and GrowerInformationID to be non-null, but nothing in this
    /// class checks that the two refer to each other; the field and handler pairs work the same
    /// way.
    /// </summary>
    public int? GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;

            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }

    public int? GrowerInformationID
    {
        get => _growerInformationID;
        set
        {
            if (_growerInformationID == value)
                return;

            _growerInformationID = value;
            NotifyPropertyChanged("GrowerInformationID");
        }
    }

    public int? FieldID
    {
        get => _fieldID;
        set
        {
            if (_fieldID == value)
                return;

            _fieldID = value;
            NotifyPropertyChanged("FieldID");
        }
    }

    public int? FieldInformationID
    {
        get => _fieldInformationID;
        set
        {
            if (_fieldInformationID == value)
                return;

            _fieldInformationID = value;
            NotifyPropertyChanged("FieldInformationID");
        }
    }

    public int? HandlerID
    {
        get => _handlerID;
        set
        {
            if (_handlerID == value)
                return;

            _handlerID = value;
            NotifyPropertyChanged("HandlerID");
        }
    }

    public int? HandlerInformationID
    {
        get => _handlerInformationID;
        set
        {
            if (_handlerInformationID == value)
                return;

            _handlerInformationID = value;
            NotifyPropertyChanged("HandlerInformationID");
        }
    }

    /// <summary>
    /// PreEntry treats both null and 0 as a missing variety, so 0 cannot stand for a chosen variety
    /// once a pre-entry is validated.
    /// </summary>
    public int? StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;

            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
        }
    }

    /// <summary>
    /// The enum-typed properties start at their enum's default value; PreEntry rejects the None
    /// member for the product type, farming type and trailer configuration.
    /// </summary>
    public BriteLor.Types.ProductType PreferredRunProductTypeID
    {
        get => _preferredRunProductTypeID;
        set
        {
            if (_preferredRunProductTypeID == value)
                return;

            _preferredRunProductTypeID = value;
            NotifyPropertyChanged("PreferredRunProductTypeID");
        }
    }

    public BriteLor.Types.FarmingType FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value)
                return;

            _farmingTypeID = value;
            NotifyPropertyChanged("FarmingTypeID");
        }
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so changing "ab" to "AB" notifies; null and the
    /// empty string count as different values here, though PreEntry rejects both.
    /// </summary>
    public string? LoadIdentifier
    {
        get => _loadIdentifier;
        set
        {
            if (string.Equals(_loadIdentifier, value, StringComparison.Ordinal))
                return;

            _loadIdentifier = value;
            NotifyPropertyChanged("LoadIdentifier");
        }
    }

    public Guid? FieldTicketMediaID
    {
        get => _fieldTicketMediaID;
        set
        {
            if (_fieldTicketMediaID == value)
                return;

            _fieldTicketMediaID = value;
            NotifyPropertyChanged("FieldTicketMediaID");
        }
    }

    /// <summary>
    /// DateTimeOffset equality compares the UTC instant, so assigning 10:00 +00:00 over a stored
    /// 12:00 +02:00 hits the early return and keeps the old offset without notifying;
    /// DeliveryDateTime and ReceivedDTS behave the same way.
    /// </summary>
    public DateTimeOffset? DispatchDateTime
    {
        get => _dispatchDateTime;
        set
        {
            if (_dispatchDateTime == value)
                return;

            _dispatchDateTime = value;
            NotifyPropertyChanged("DispatchDateTime");
        }
    }

    public DateTimeOffset? DeliveryDateTime
    {
        get => _deliveryDateTime;
        set
        {
            if (_deliveryDateTime == value)
                return;

            _deliveryDateTime = value;
            NotifyPropertyChanged("DeliveryDateTime");
        }
    }

    /// <summary>
    /// Serialization of this property goes through the named DateOnly converter instead of the
    /// serializer's default handling; the attribute has no effect on the setter.
    /// </summary>
    [JsonConverter(typeof(ZENLARIX.Utilities.DateOnlyHelper.DateOnlyJsonConverter))]
    public DateOnly? HarvestDate
    {
        get => _harvestDate;
        set
        {
            if (_harvestDate == value)
                return;

            _harvestDate = value;
            NotifyPropertyChanged("HarvestDate");
        }
    }

    public BriteLor.Types.TrailerConfigurationType TrailerConfigurationTypeID
    {
        get => _trailerConfigurationTypeID;
        set
        {
            if (_trailerConfigurationTypeID == value)
                return;

            _trailerConfigurationTypeID = value;
            NotifyPropertyChanged("TrailerConfigurationTypeID");
        }
    }

    public int? ReceivingDriverID
    {
        get => _receivingDriverID;
        set
        {
            if (_receivingDriverID == value)
                return;

            _receivingDriverID = value;
            NotifyPropertyChanged("ReceivingDriverID");
        }
    }

    public int? ReceivingTruckID
    {
        get => _receivingTruckID;
        set
        {
            if (_receivingTruckID == value)
                return;

            _receivingTruckID = value;
            NotifyPropertyChanged("ReceivingTruckID");
        }
    }

    /// <summary>
    /// PreEntry requires a front trailer and refuses one equal to the rear trailer, while the rear
    /// trailer may stay null.
    /// </summary>
    public int? ReceivingFrontTrailerID
    {
        get => _receivingFrontTrailerID;
        set
        {
            if (_receivingFrontTrailerID == value)
                return;

            _receivingFrontTrailerID = value;
            NotifyPropertyChanged("ReceivingFrontTrailerID");
        }
    }

    public int? ReceivingRearTrailerID
    {
        get => _receivingRearTrailerID;
        set
        {
            if (_receivingRearTrailerID == value)
                return;

            _receivingRearTrailerID = value;
            NotifyPropertyChanged("ReceivingRearTrailerID");
        }
    }

    public DateTimeOffset? ReceivedDTS
    {
        get => _receivedDTS;
        set
        {
            if (_receivedDTS == value)
                return;

            _receivedDTS = value;
            NotifyPropertyChanged("ReceivedDTS");
        }
    }

    /// <summary>
    /// PreEntry requires the delivery carrier, driver and truck, but it checks none of the dispatch
    /// carrier, driver or truck values.
    /// </summary>
    public int? DeliveryCarrierID
    {
        get => _deliveryCarrierID;
        set
        {
            if (_deliveryCarrierID == value)
                return;

            _deliveryCarrierID = value;
            NotifyPropertyChanged("DeliveryCarrierID");
        }
    }

    public int? DeliveryDriverID
    {
        get => _deliveryDriverID;
        set
        {
            if (_deliveryDriverID == value)
                return;

            _deliveryDriverID = value;
            NotifyPropertyChanged("DeliveryDriverID");
        }
    }

    public int? DeliveryTruckID
    {
        get => _deliveryTruckID;
        set
        {
            if (_deliveryTruckID == value)
                return;

            _deliveryTruckID = value;
            NotifyPropertyChanged("DeliveryTruckID");
        }
    }

    public int? DispatchCarrierID
    {
        get => _dispatchCarrierID;
        set
        {
            if (_dispatchCarrierID == value)
                return;

            _dispatchCarrierID = value;
            NotifyPropertyChanged("DispatchCarrierID");
        }
    }

    public int? DispatchDriverID
    {
        get => _dispatchDriverID;
        set
        {
            if (_dispatchDriverID == value)
                return;

            _dispatchDriverID = value;
            NotifyPropertyChanged("DispatchDriverID");
        }
    }

    public int? DispatchTruckID
    {
        get => _dispatchTruckID;
        set
        {
            if (_dispatchTruckID == value)
                return;

            _dispatchTruckID = value;
            NotifyPropertyChanged("DispatchTruckID");
        }
    }

    /// <summary>
    /// Boolean flags such as this one start false on a new instance, and PreEntry validation does
    /// not look at any of them.
    /// </summary>
    public bool IsSpottedTrailer
    {
        get => _isSpottedTrailer;
        set
        {
            if (_isSpottedTrailer == value)
                return;

            _isSpottedTrailer = value;
            NotifyPropertyChanged("IsSpottedTrailer");
        }
    }

    public string? BillOfLadingNumber
    {
        get => _billOfLadingNumber;
        set
        {
            if (string.Equals(_billOfLadingNumber, value, StringComparison.Ordinal))
                return;

            _billOfLadingNumber = value;
            NotifyPropertyChanged("BillOfLadingNumber");
        }
    }

    /// <summary>
    /// Decimal equality ignores scale, so assigning 1000.00 over a stored 1000.0 returns early and
    /// keeps the stored 1000.0 representation; the tare and net weights behave the same way.
    /// </summary>
    public decimal? GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            if (_grossWeightLbs == value)
                return;

            _grossWeightLbs = value;
            NotifyPropertyChanged("GrossWeightLbs");
        }
    }

    public decimal? TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            if (_tareWeightLbs == value)
                return;

            _tareWeightLbs = value;
            NotifyPropertyChanged("TareWeightLbs");
        }
    }

    /// <summary>
    /// NetWeightLbs is stored on its own and never derived: setting gross to 80000 and tare to
    /// 30000 leaves net at whatever was last assigned, which is null on a new instance.
    /// </summary>
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;

            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }

    public bool IsManualWeightEntry
    {
        get => _isManualWeightEntry;
        set
        {
            if (_isManualWeightEntry == value)
                return;

            _isManualWeightEntry = value;
            NotifyPropertyChanged("IsManualWeightEntry");
        }
    }

    public bool IsEndOfLot
    {
        get => _isEndOfLot;
        set
        {
            if (_isEndOfLot == value)
                return;

            _isEndOfLot = value;
            NotifyPropertyChanged("IsEndOfLot");
        }
    }

    public int? TruckVehicleTareID
    {
        get => _truckVehicleTareID;
        set
        {
            if (_truckVehicleTareID == value)
                return;

            _truckVehicleTareID = value;
            NotifyPropertyChanged("TruckVehicleTareID");
        }
    }

    public int? FrontTrailerVehicleTareID
    {
        get => _frontTrailerVehicleTareID;
        set
        {
            if (_frontTrailerVehicleTareID == value)
                return;

            _frontTrailerVehicleTareID = value;
            NotifyPropertyChanged("FrontTrailerVehicleTareID");
        }
    }

    public int? RearTrailerVehicleTareID
    {
        get => _rearTrailerVehicleTareID;
        set
        {
            if (_rearTrailerVehicleTareID == value)
                return;

            _rearTrailerVehicleTareID = value;
            NotifyPropertyChanged("RearTrailerVehicleTareID");
        }
    }

    public int? ContractID
    {
        get => _contractID;
        set
        {
            if (_contractID == value)
                return;

            _contractID = value;
            NotifyPropertyChanged("ContractID");
        }
    }

    public bool IsEnteringManualWeightCertificate
    {
        get => _isEnteringManualWeightCertificate;
        set
        {
            if (_isEnteringManualWeightCertificate == value)
                return;

            _isEnteringManualWeightCertificate = value;
            NotifyPropertyChanged("IsEnteringManualWeightCertificate");
        }
    }

    /// <summary>
    /// This uses the same ordinal comparison as LoadIdentifier; nothing in this class ties this
    /// number to IsEnteringManualWeightCertificate.
    /// </summary>
    public string? ManualWeightCertificateNumber
    {
        get => _manualWeightCertificateNumber;
        set
        {
            if (string.Equals(_manualWeightCertificateNumber, value, StringComparison.Ordinal))
                return;

            _manualWeightCertificateNumber = value;
            NotifyPropertyChanged("ManualWeightCertificateNumber");
        }
    }

    /// <summary>
    /// OriginDispatchID and OriginPreEntryID are independent nullable links; nothing here stops
    /// both from being set or both from being null.
    /// </summary>
    public int? OriginDispatchID
    {
        get => _originDispatchID;
        set
        {
            if (_originDispatchID == value)
                return;

            _originDispatchID = value;
            NotifyPropertyChanged("OriginDispatchID");
        }
    }

    public int? OriginPreEntryID
    {
        get => _originPreEntryID;
        set
        {
            if (_originPreEntryID == value)
                return;

            _originPreEntryID = value;
            NotifyPropertyChanged("OriginPreEntryID");
        }
    }

    /// <summary>
    /// Backing fields start at their default values: 0 for ints, null for nullable members, false
    /// for flags and the default value of each enum.
    /// </summary>
    private int _iD;
    private int _cropYear;
    private int? _siteID;
    private int _pendingLoadTypeID;
    private int? _growerID;
    private int? _growerInformationID;
    private int? _fieldID;
    private int? _fieldInformationID;
    private int? _handlerID;
    private int? _handlerInformationID;
    private int? _staticVarietyID;
    private BriteLor.Types.ProductType _preferredRunProductTypeID;
    private BriteLor.Types.FarmingType _farmingTypeID;
    private string? _loadIdentifier;
    private Guid? _fieldTicketMediaID;
    private DateTimeOffset? _dispatchDateTime;
    private DateTimeOffset? _deliveryDateTime;
    private DateOnly? _harvestDate;
    private BriteLor.Types.TrailerConfigurationType _trailerConfigurationTypeID;
    private int? _receivingDriverID;
    private int? _receivingTruckID;
    private int? _receivingFrontTrailerID;
    private int? _receivingRearTrailerID;
    private DateTimeOffset? _receivedDTS;
    private int? _deliveryCarrierID;
    private int? _deliveryDriverID;
    private int? _deliveryTruckID;
    private int? _dispatchCarrierID;
    private int? _dispatchDriverID;
    private int? _dispatchTruckID;
    private bool _isSpottedTrailer;
    private string? _billOfLadingNumber;
    private decimal? _grossWeightLbs;
    private decimal? _tareWeightLbs;
    private decimal? _netWeightLbs;
    private bool _isManualWeightEntry;
    private bool _isEndOfLot;
    private int? _truckVehicleTareID;
    private int? _frontTrailerVehicleTareID;
    private int? _rearTrailerVehicleTareID;
    private int? _contractID;
    private bool _isEnteringManualWeightCertificate;
    private string? _manualWeightCertificateNumber;
    private int? _originDispatchID;
    private int? _originPreEntryID;
}

/// <summary>
/// PreEntry adds no state of its own; it changes only how a PendingLoad is validated.
/// </summary>
public class PreEntry : PendingLoad
{
    /// <summary>
    /// Order matters here: the trailer conflict is tested before required input, so a load whose
    /// front and rear trailers are both 7 gets the conflict error even when other required values
    /// are missing.
    /// </summary>
    protected override ValidationError? ValidateTagModelInternal()
    {
        // The non-null guard keeps two empty trailers from matching: with both null the lifted ==
        // would be true, but the first test fails and no conflict is reported; front 4 with rear 9
        // also passes.
        if (ReceivingFrontTrailerID != null && ReceivingFrontTrailerID == ReceivingRearTrailerID)
            return new ValidationError(Strings.ErrorFrontRearTrailerConflict);

        // All thirteen fields named here must pass before the base validation runs; SiteID,
        // HandlerID, the weights and the dispatch fields are not checked. A LoadIdentifier of " "
        // passes, because only null and empty are rejected.
        if (TrailerConfigurationTypeID != BriteLor.Types.TrailerConfigurationType.None && 
            !string.IsNullOrEmpty(LoadIdentifier) &&
            GrowerID != null &&
            GrowerInformationID != null &&
            FieldID != null &&
            FieldInformationID != null &&
            StaticVarietyID != null && StaticVarietyID != 0 &&
            FarmingTypeID != BriteLor.Types.FarmingType.None &&
            DeliveryCarrierID != null &&
            DeliveryDriverID != null &&
            DeliveryTruckID != null &&
            PreferredRunProductTypeID != BriteLor.Types.ProductType.None &&
            ReceivingFrontTrailerID != null)
            return base.ValidateTagModelInternal();

        // One generic error covers every missing value, so a caller cannot tell from it which
        // field was absent.
        return new ValidationError(Strings.ErrorMissingRequiredInput);
    }
}

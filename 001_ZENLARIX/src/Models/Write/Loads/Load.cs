using System.Text.Json.Serialization;
using ZENLARIX.Utilities.DateOnlyHelper;
using Properties = BriteLor.Properties;

namespace ZENLARIX.Models.Write.Loads;

/// <summary>
/// Load Write Model
/// </summary>
public class Load : TagModel
{
    /// <summary>
    /// All properties follow one pattern: the setter returns early when the value is unchanged, so
    /// NotifyPropertyChanged fires only on a real change. Setting the same value again never raises
    /// an event.
    /// </summary>
    private int _cropYear;

    private int _siteID;

    private int? _growerID;

    private int? _growerInformationID;

    private int? _fieldID;

    private int? _fieldInformationID;

    private int? _handlerID;

    private int? _handlerInformationID;

    private int? _staticVarietyID;

    private ProductType _preferredRunProductTypeID;

    private FarmingType _farmingTypeID;

    private int? _contractID;

    /// <summary>
    /// The non-nullable strings start as null through default!. Until they are assigned, the getter
    /// returns null despite the declared type. The validation check on LoadIdentifier handles this
    /// through IsNullOrWhiteSpace.
    /// </summary>
    private string _loadIdentifier = default!;

    private TrailerConfigurationType _trailerConfigurationTypeID;

    private int _receivingDriverID;

    private int _receivingTruckID;

    private int? _receivingFrontTrailerID;

    private int? _receivingRearTrailerID;

    private int? _deliveryCarrierID;

    private int _deliveryDriverID;

    private int _deliveryTruckID;

    private int? _dispatchCarrierID;

    private int? _dispatchDriverID;

    private int? _dispatchTruckID;

    private bool _isSpottedTrailer;

    private int? _truckVehicleTareID;

    private int? _frontTrailerVehicleTareID;

    private int? _rearTrailerVehicleTareID;

    private DateTimeOffset _deliveryDateTime;

    private DateOnly? _harvestDate;

    private string? _billOfLadingNumber;

    private decimal? _grossWeightLbs;

    private decimal? _tareWeightLbs;

    private decimal? _netWeightLbs;

    private int? _areaID;

    private int? _areaRowID;

    private int? _areaColumnID;

    private DateTimeOffset? _currentLocationInDTS;

    private bool _isEndOfLot;

    private int? _splitRearTrailerLoadID;

    private int? _originDispatchID;

    private int? _originPreEntryID;

    private int? _originAnomalyID;

    private int? _currentFrontTrailerID;

    private int? _currentRearTrailerID;

    private Guid? _fieldTicketMediaID;

    private bool _isManualWeightEntry;

    private bool _isEnteringManualWeightCertificate;

    /// <summary>
    /// This string is also null until assigned. Nothing in ValidateTagModelInternal reads it or
    /// IsEnteringManualWeightCertificate.
    /// </summary>
    private string _manualWeightCertificateNumber = default!;

    /// <summary>
    /// Gets or sets the crop year.
    /// </summary>
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value) return;
            _cropYear = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the site identifier.
    /// </summary>
    public int SiteID
    {
        get => _siteID;
        set
        {
            if (_siteID == value) return;
            _siteID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the grower identifier.
    /// </summary>
    public int? GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value) return;
            _growerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the grower information identifier.
    /// </summary>
    public int? GrowerInformationID
    {
        get => _growerInformationID;
        set
        {
            if (_growerInformationID == value) return;
            _growerInformationID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the field identifier.
    /// </summary>
    public int? FieldID
    {
        get => _fieldID;
        set
        {
            if (_fieldID == value) return;
            _fieldID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the field information identifier.
    /// </summary>
    public int? FieldInformationID
    {
        get => _fieldInformationID;
        set
        {
            if (_fieldInformationID == value) return;
            _fieldInformationID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the handler identifier.
    /// </summary>
    public int? HandlerID
    {
        get => _handlerID;
        set
        {
            if (_handlerID == value) return;
            _handlerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the handler information identifier.
    /// </summary>
    public int? HandlerInformationID
    {
        get => _handlerInformationID;
        set
        {
            if (_handlerInformationID == value) return;
            _handlerInformationID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the static variety identifier.
    /// </summary>
    public int? StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value) return;
            _staticVarietyID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the preferred run product type identifier.
    /// </summary>
    public ProductType PreferredRunProductTypeID
    {
        get => _preferredRunProductTypeID;
        set
        {
            if (_preferredRunProductTypeID == value) return;
            _preferredRunProductTypeID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the farming type identifier.
    /// </summary>
    public FarmingType FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value) return;
            _farmingTypeID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the contract identifier.
    /// </summary>
    public int? ContractID
    {
        get => _contractID;
        set
        {
            if (_contractID == value) return;
            _contractID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the load identifier.
    /// </summary>
    public string LoadIdentifier
    {
        get => _loadIdentifier;
        set
        {
            // String comparison here is by value, so assigning an equal string raises no change
            // notification.
            if (_loadIdentifier == value) return;
            _loadIdentifier = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the trailer configuration type identifier.
    /// </summary>
    public TrailerConfigurationType TrailerConfigurationTypeID
    {
        get => _trailerConfigurationTypeID;
        set
        {
            if (_trailerConfigurationTypeID == value) return;
            _trailerConfigurationTypeID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the receiving driver identifier.
    /// </summary>
    public int ReceivingDriverID
    {
        get => _receivingDriverID;
        set
        {
            if (_receivingDriverID == value) return;
            _receivingDriverID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the receiving truck identifier.
    /// </summary>
    public int ReceivingTruckID
    {
        get => _receivingTruckID;
        set
        {
            if (_receivingTruckID == value) return;
            _receivingTruckID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the receiving front trailer identifier.
    /// </summary>
    public int? ReceivingFrontTrailerID
    {
        get => _receivingFrontTrailerID;
        set
        {
            if (_receivingFrontTrailerID == value) return;
            _receivingFrontTrailerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the receiving rear trailer identifier.
    /// </summary>
    public int? ReceivingRearTrailerID
    {
        get => _receivingRearTrailerID;
        set
        {
            if (_receivingRearTrailerID == value) return;
            _receivingRearTrailerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the delivery carrier identifier.
    /// </summary>
    public int? DeliveryCarrierID
    {
        get => _deliveryCarrierID;
        set
        {
            if (_deliveryCarrierID == value) return;
            _deliveryCarrierID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the delivery driver identifier.
    /// </summary>
    public int DeliveryDriverID
    {
        get => _deliveryDriverID;
        set
        {
            if (_deliveryDriverID == value) return;
            _deliveryDriverID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the delivery truck identifier.
    /// </summary>
    public int DeliveryTruckID
    {
        get => _deliveryTruckID;
        set
        {
            if (_deliveryTruckID == value) return;
            _deliveryTruckID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the dispatch carrier identifier.
    /// </summary>
    public int? DispatchCarrierID
    {
        get => _dispatchCarrierID;
        set
        {
            if (_dispatchCarrierID == value) return;
            _dispatchCarrierID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the dispatch driver identifier.
    /// </summary>
    public int? DispatchDriverID
    {
        get => _dispatchDriverID;
        set
        {
            if (_dispatchDriverID == value) return;
            _dispatchDriverID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the dispatch truck identifier.
    /// </summary>
    public int? DispatchTruckID
    {
        get => _dispatchTruckID;
        set
        {
            if (_dispatchTruckID == value) return;
            _dispatchTruckID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets whether the rear trailer is spotted to an area.
    /// </summary>
    public bool IsSpottedTrailer
    {
        get => _isSpottedTrailer;
        set
        {
            if (_isSpottedTrailer == value) return;
            _isSpottedTrailer = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the truck vehicle tare identifier.
    /// </summary>
    public int? TruckVehicleTareID
    {
        get => _truckVehicleTareID;
        set
        {
            if (_truckVehicleTareID == value) return;
            _truckVehicleTareID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the front trailer vehicle tare identifier.
    /// </summary>
    public int? FrontTrailerVehicleTareID
    {
        get => _frontTrailerVehicleTareID;
        set
        {
            if (_frontTrailerVehicleTareID == value) return;
            _frontTrailerVehicleTareID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the rear trailer vehicle tare identifier.
    /// </summary>
    public int? RearTrailerVehicleTareID
    {
        get => _rearTrailerVehicleTareID;
        set
        {
            if (_rearTrailerVehicleTareID == value) return;
            _rearTrailerVehicleTareID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the delivery date time.
    /// </summary>
    public DateTimeOffset DeliveryDateTime
    {
        get => _deliveryDateTime;
        set
        {
            // The same rule applies to DeliveryDateTime: an offset-only change is dropped and the
            // stored offset stays as it was.
            if (_deliveryDateTime == value) return;
            _deliveryDateTime = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the harvest date.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    public DateOnly? HarvestDate
    {
        get => _harvestDate;
        set
        {
            if (_harvestDate == value) return;
            _harvestDate = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the bill of lading number.
    /// </summary>
    public string? BillOfLadingNumber
    {
        get => _billOfLadingNumber;
        set
        {
            if (_billOfLadingNumber == value) return;
            _billOfLadingNumber = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the gross weight LBS.
    /// </summary>
    public decimal? GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Nullable decimal equality treats null as equal only to null, so changing between
            // null and 0 still notifies. Decimal equality ignores scale, so changing 5.0 to 5.00
            // does not.
            if (_grossWeightLbs == value) return;
            _grossWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the tare weight LBS.
    /// </summary>
    public decimal? TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            if (_tareWeightLbs == value) return;
            _tareWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the net weight LBS.
    /// </summary>
    public decimal? NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value) return;
            _netWeightLbs = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the area identifier.
    /// </summary>
    public int? AreaID
    {
        get => _areaID;
        set
        {
            if (_areaID == value) return;
            _areaID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the area row identifier.
    /// </summary>
    public int? AreaRowID
    {
        get => _areaRowID;
        set
        {
            if (_areaRowID == value) return;
            _areaRowID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the area column identifier.
    /// </summary>
    public int? AreaColumnID
    {
        get => _areaColumnID;
        set
        {
            if (_areaColumnID == value) return;
            _areaColumnID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the current location in DTS.
    /// </summary>
    public DateTimeOffset? CurrentLocationInDTS
    {
        get => _currentLocationInDTS;
        set
        {
            // Equality on DateTimeOffset compares the instant in time. Assigning the same moment
            // with a different offset is seen as unchanged and raises no notification.
            if (_currentLocationInDTS == value) return;
            _currentLocationInDTS = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets whether this is a end of lot load.
    /// </summary>
    public bool IsEndOfLot
    {
        get => _isEndOfLot;
        set
        {
            if (_isEndOfLot == value) return;
            _isEndOfLot = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the split rear trailer load identifier.
    /// </summary>
    public int? SplitRearTrailerLoadID
    {
        get => _splitRearTrailerLoadID;
        set
        {
            if (_splitRearTrailerLoadID == value) return;
            _splitRearTrailerLoadID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the origin dispatch identifier.
    /// </summary>
    public int? OriginDispatchID
    {
        get => _originDispatchID;
        set
        {
            if (_originDispatchID == value) return;
            _originDispatchID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the origin pre entry identifier.
    /// </summary>
    public int? OriginPreEntryID
    {
        get => _originPreEntryID;
        set
        {
            if (_originPreEntryID == value) return;
            _originPreEntryID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the origin anomaly identifier.
    /// </summary>
    public int? OriginAnomalyID
    {
        get => _originAnomalyID;
        set
        {
            if (_originAnomalyID == value) return;
            _originAnomalyID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the current front trailer identifier.
    /// </summary>
    public int? CurrentFrontTrailerID
    {
        get => _currentFrontTrailerID;
        set
        {
            if (_currentFrontTrailerID == value) return;
            _currentFrontTrailerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the current rear trailer identifier.
    /// </summary>
    public int? CurrentRearTrailerID
    {
        get => _currentRearTrailerID;
        set
        {
            if (_currentRearTrailerID == value) return;
            _currentRearTrailerID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the field ticket media id.
    /// </summary>
    public Guid? FieldTicketMediaID
    {
        get => _fieldTicketMediaID;
        set
        {
            if (_fieldTicketMediaID == value) return;
            _fieldTicketMediaID = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets wether this load is a manual weight entry.
    /// </summary>
    public bool IsManualWeightEntry
    {
        get => _isManualWeightEntry;
        set
        {
            if (_isManualWeightEntry == value) return;
            _isManualWeightEntry = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets whether the user has entered a manual weight certificate.
    /// </summary>
    public bool IsEnteringManualWeightCertificate
    {
        get => _isEnteringManualWeightCertificate;
        set
        {
            if (_isEnteringManualWeightCertificate == value) return;
            _isEnteringManualWeightCertificate = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the manual weight certificate number.
    /// </summary>
    public string ManualWeightCertificateNumber
    {
        get => _manualWeightCertificateNumber;
        set
        {
            if (_manualWeightCertificateNumber == value) return;
            _manualWeightCertificateNumber = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Internal override of validation on this model.
    /// </summary>
    /// <returns>
    /// Whether or not the validation on this object succeeds.
    /// </returns>
    protected override ValidationError? ValidateTagModelInternal()
    {
        // The checks run in a fixed order and return the first failure, so only one error is
        // reported at a time. Moving a check changes which message the user sees when several
        // inputs are missing at once.
        if (!GrowerID.HasValue || !GrowerInformationID.HasValue)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Grower));

        // The same pairing applies to the field: FieldID and FieldInformationID must both have
        // values.
        if (!FieldID.HasValue || !FieldInformationID.HasValue)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Field));

        if (!StaticVarietyID.HasValue)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Variety));

        // Enum fields start at their default value, so Unknown is treated as unset for farming
        // type and run product type.
        if (FarmingTypeID == FarmingType.Unknown)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.FarmingType));

        // The driver and truck IDs are not nullable, so 0 stands for "not chosen". An ID of 0 is
        // therefore never accepted, for either receiving or delivery.
        if (ReceivingDriverID == 0 || DeliveryDriverID == 0)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Driver));

        if (ReceivingTruckID == 0 || DeliveryTruckID == 0)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Truck));

        if (PreferredRunProductTypeID == ProductType.Unknown)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.RunType));

        // GetValueOrDefault turns a null gross weight into 0, so null and zero both fail as
        // missing gross weight. A negative gross weight passes here and is caught later by the
        // range check.
        if (GrossWeightLbs.GetValueOrDefault() == 0)
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.GrossWeight));

        // A whitespace-only load identifier is treated as missing. The message names it as the
        // field ticket number.
        if (string.IsNullOrWhiteSpace(LoadIdentifier))
            return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.FieldTicketNumber));

        // The trailer check depends on TrailerConfigurationTypeID: full and split loads need both
        // receiving trailers, a single-trailer load needs only the front one, and any other value,
        // including an unset one, fails with the generic missing-input message rather than a
        // trailer-specific one.
        switch (TrailerConfigurationTypeID)
        {
            case TrailerConfigurationType.FullLoad:
            case TrailerConfigurationType.FrontTrailerSplitLoad:
            case TrailerConfigurationType.RearTrailerSplitLoad:
                if (!ReceivingFrontTrailerID.HasValue || !ReceivingRearTrailerID.HasValue)
                    return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Trailer));

                break;

            case TrailerConfigurationType.SingleTrailerLoad:
                if (!ReceivingFrontTrailerID.HasValue)
                    return new(string.Format(Properties.Strings.ErrorMissingRequiredInputFormat, Properties.Strings.Trailer));

                break;

            // Reaching the default case means the configuration type is none of the four listed,
            // so the load is rejected before the handler, contract and weight checks run.
            default:
                return new(Properties.Strings.ErrorMissingRequiredInput);
        }

        // A contract without a handler is rejected, while a handler without a contract is allowed.
        // This check runs after all the required-input checks, so a missing entry is reported
        // first.
        if (!HandlerID.HasValue && ContractID.HasValue)
            return new(Properties.Strings.ErrorContractSelectedWithoutHandler);

        // Lifted comparisons on null decimals are false, so a null gross, tare or net weight never
        // fails these range checks. A missing tare or net weight is accepted; only gross weight is
        // required, by the earlier check.
        if (GrossWeightLbs < 0)
            return new(Properties.Strings.ErrorInvalidWeight);

        // Tare must lie between 0 and 80000 lbs inclusive. For example, 80000 passes and 80000.01
        // fails. Gross and net weights have no upper limit here.
        if (TareWeightLbs < 0 || TareWeightLbs > 80000)
            return new(Properties.Strings.ErrorInvalidWeight);

        // Net weight is not compared with gross minus tare. For example, gross 60000, tare 25000
        // and net 10 all pass, as long as net is not negative.
        if (NetWeightLbs < 0)
            return new(Properties.Strings.ErrorNetWeightInvalid);

        // The base validation runs only after every check in this class has passed, so its errors
        // never appear while any of these fail.
        return base.ValidateTagModelInternal();
    }
}

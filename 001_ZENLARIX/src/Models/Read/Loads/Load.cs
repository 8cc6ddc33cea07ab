/*
 * Holds the data for one incoming load as a model that announces its own changes. Each stored
 * property is assigned through SetProperty. Setters that feed a computed property also call
 * OnPropertyChanged with that property's name, so anything bound to the derived value gets
 * refreshed too. The computed properties build display text from the stored values, such as
 * vehicle descriptions, location, status details and plant. They also derive rules: whether the
 * load can be moved or deleted, and how much of a full load it counts as. Nothing is cached, so
 * every computed value is rebuilt from the current stored fields each time it is read.
 */
using ZENLARIX.Models.Read.Fumigation;
using ZENLARIX.Models.Read.Trucking;
using ZENLARIX.Utilities.DateOnlyHelper;
using System.ComponentModel;
using System.Text.Json.Serialization;
using BriteLor.Utilities;
using BriteLor.Properties;

namespace ZENLARIX.Models.Read.Loads;

/// <summary>
/// Implements IIncomingLotModel and inherits change notification from TagModel. It identifies
/// itself to the tagging code as a load through the TagEntityType override at the end of the class.
/// </summary>
public class Load : TagModel, IIncomingLotModel
{
    public int ID { get; set => SetProperty(ref field, value); }

    public int CropYear { get; set => SetProperty(ref field, value); }

    public int SiteID { get; set => SetProperty(ref field, value); }

    public string? SiteDescription { get; set => SetProperty(ref field, value); }

    public int GrowerID { get; set => SetProperty(ref field, value); }

    public string? GrowerName { get; set => SetProperty(ref field, value); }

    public int FieldID { get; set => SetProperty(ref field, value); }

    public string? FieldName { get; set => SetProperty(ref field, value); }

    public int? HandlerID { get; set => SetProperty(ref field, value); }

    public string? HandlerName { get; set => SetProperty(ref field, value); }

    public int StaticVarietyID { get; set => SetProperty(ref field, value); }

    public string? VarietyDescription { get; set => SetProperty(ref field, value); }

    public string? ContractNumber { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter raises a change for PreferredRunProductTypeDescription after storing the value,
    /// because that description has no field of its own and is read from this enum each time.
    /// </summary>
    public ProductType PreferredRunProductTypeID
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged(nameof(PreferredRunProductTypeDescription));
        }
    }

    /// <summary>
    /// Gives the text returned by GetEnumDescription for the current PreferredRunProductTypeID. It
    /// is null-typed only because of the declared return type; the value always comes from the
    /// enum.
    /// </summary>
    public string? PreferredRunProductTypeDescription { get => PreferredRunProductTypeID.GetEnumDescription(); }

    /// <summary>
    /// Works the same way as PreferredRunProductTypeID: FarmingTypeDescription is derived from this
    /// enum, so the setter also announces a change to it.
    /// </summary>
    public FarmingType FarmingTypeID
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged(nameof(FarmingTypeDescription));
        }
    }

    public string? FarmingTypeDescription { get => FarmingTypeID.GetEnumDescription(); }

    public string? LoadIdentifier { get; set => SetProperty(ref field, value); }

    public Guid? FieldTicketMediaID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// Four computed properties read this enum: its description, both split-load trailer
    /// properties, and LoadCount. The setter raises a change for all four in one call.
    /// </summary>
    public TrailerConfigurationType TrailerConfigurationTypeID
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(TrailerConfigurationTypeDescription),
                nameof(SplitLoadTrailerAssignment),
                nameof(SplitLoadTrailerDescription),
                nameof(LoadCount)
            ]);
        }
    }

    public string? TrailerConfigurationTypeDescription { get => TrailerConfigurationTypeID.GetEnumDescription(); }

    /// <summary>
    /// Gives the localized Front or Rear label only for the two split-load configurations. Every
    /// other configuration gives null.
    /// </summary>
    public string? SplitLoadTrailerAssignment => TrailerConfigurationTypeID switch
    {
        TrailerConfigurationType.FrontTrailerSplitLoad => Strings.Front,
        TrailerConfigurationType.RearTrailerSplitLoad => Strings.Rear,
        _ => null,
    };

    /// <summary>
    /// Chooses which receiving trailer's description to show for a split load. Because of this, the
    /// front and rear trailer plate and number setters also announce a change to this property.
    /// </summary>
    public string? SplitLoadTrailerDescription => TrailerConfigurationTypeID switch
    {
        TrailerConfigurationType.FrontTrailerSplitLoad => ReceivingFrontTrailerDescription,
        TrailerConfigurationType.RearTrailerSplitLoad => ReceivingRearTrailerDescription,
        _ => null,
    };

    public int ReceivingDriverID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter also announces HasDifferentDeliveryDriver, because that flag compares this name
    /// with DeliveryDriverName.
    /// </summary>
    public string? ReceivingDriverName
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(HasDifferentDeliveryDriver)]);
        }
    }

    public int ReceivingTruckID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The plate and the marked number both make up ReceivingTruckDescription. That description is
    /// also compared in HasDifferentDeliveryTruck, so both dependents are raised.
    /// </summary>
    public string? ReceivingTruckLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingTruckDescription), nameof(HasDifferentDeliveryTruck)]);
        }
    }

    public string? ReceivingTruckMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingTruckDescription), nameof(HasDifferentDeliveryTruck)]);
        }
    }

    /// <summary>
    /// Uses the plate alone when there is no marked number; otherwise it gives "number - plate".
    /// For example, number "12" and plate "ABC123" give "12 - ABC123". A number with a null plate
    /// gives "12 - ", since interpolation writes null as empty text.
    /// </summary>
    public string? ReceivingTruckDescription => ReceivingTruckMarkedNumber is null
        ? ReceivingTruckLicensePlate
        : $"{ReceivingTruckMarkedNumber} - {ReceivingTruckLicensePlate}";

    /// <summary>
    /// Two tares are stored for each receiving vehicle, a current one and a used one. This type
    /// only stores them and does not compare them.
    /// </summary>
    public VehicleTare? ReceivingTruckCurrentPredefinedTare { get; set => SetProperty(ref field, value); }

    public VehicleTare? ReceivingTruckUsedPredefinedTare { get; set => SetProperty(ref field, value); }

    public int? ReceivingFrontTrailerID { get; set => SetProperty(ref field, value); }

    public string? ReceivingFrontTrailerLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingFrontTrailerDescription), nameof(SplitLoadTrailerDescription)]);
        }
    }

    public string? ReceivingFrontTrailerMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingFrontTrailerDescription), nameof(SplitLoadTrailerDescription)]);
        }
    }

    /// <summary>
    /// Uses the same rule as ReceivingTruckDescription, applied to the front trailer.
    /// </summary>
    public string? ReceivingFrontTrailerDescription => ReceivingFrontTrailerMarkedNumber is null ? ReceivingFrontTrailerLicensePlate
        : $"{ReceivingFrontTrailerMarkedNumber} - {ReceivingFrontTrailerLicensePlate}";

    public VehicleTare? ReceivingFrontTrailerCurrentPredefinedTare { get; set => SetProperty(ref field, value); }

    public VehicleTare? ReceivingFrontTrailerUsedPredefinedTare { get; set => SetProperty(ref field, value); }

    public int? ReceivingRearTrailerID { get; set => SetProperty(ref field, value); }

    public string? ReceivingRearTrailerLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingRearTrailerDescription), nameof(SplitLoadTrailerDescription)]);
        }
    }

    public string? ReceivingRearTrailerMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(ReceivingRearTrailerDescription), nameof(SplitLoadTrailerDescription)]);
        }
    }

    /// <summary>
    /// Uses the same rule as ReceivingTruckDescription, applied to the rear trailer.
    /// </summary>
    public string? ReceivingRearTrailerDescription => ReceivingRearTrailerMarkedNumber is null ? ReceivingRearTrailerLicensePlate
        : $"{ReceivingRearTrailerMarkedNumber} - {ReceivingRearTrailerLicensePlate}";

    public VehicleTare? ReceivingRearTrailerCurrentPredefinedTare { get; set => SetProperty(ref field, value); }

    public VehicleTare? ReceivingRearTrailerUsedPredefinedTare { get; set => SetProperty(ref field, value); }

    public int? DeliveryCarrierID { get; set => SetProperty(ref field, value); }

    public string? DeliveryCarrierName { get; set => SetProperty(ref field, value); }

    public int DeliveryDriverID { get; set => SetProperty(ref field, value); }

    public string? DeliveryDriverName
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(HasDifferentDeliveryDriver)]);
        }
    }

    /// <summary>
    /// Compares the two names with string equality. Two nulls count as equal and give false; a null
    /// on only one side gives true.
    /// </summary>
    public bool HasDifferentDeliveryDriver => ReceivingDriverName != DeliveryDriverName;

    public int DeliveryTruckID { get; set => SetProperty(ref field, value); }

    public string? DeliveryTruckLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(DeliveryTruckDescription), nameof(HasDifferentDeliveryTruck)]);
        }
    }

    public string? DeliveryTruckMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(DeliveryTruckDescription), nameof(HasDifferentDeliveryTruck)]);
        }
    }

    /// <summary>
    /// Built the same way as ReceivingTruckDescription, so that the two descriptions can be
    /// compared directly.
    /// </summary>
    public string? DeliveryTruckDescription => DeliveryTruckMarkedNumber is null
        ? DeliveryTruckLicensePlate
        : $"{DeliveryTruckMarkedNumber} - {DeliveryTruckLicensePlate}";

    /// <summary>
    /// Compares the composed descriptions, not the IDs. The same plate with a marked number on only
    /// one side still counts as a different truck.
    /// </summary>
    public bool HasDifferentDeliveryTruck => ReceivingTruckDescription != DeliveryTruckDescription;

    public int? DispatchCarrierID { get; set => SetProperty(ref field, value); }

    public string? DispatchCarrierName { get; set => SetProperty(ref field, value); }

    public int? DispatchDriverID { get; set => SetProperty(ref field, value); }

    public string? DispatchDriverName { get; set => SetProperty(ref field, value); }

    public int? DispatchTruckID { get; set => SetProperty(ref field, value); }

    public string? DispatchTruckLicensePlate { get; set => SetProperty(ref field, value); }

    public string? DispatchTruckMarkedNumber { get; set => SetProperty(ref field, value); }

    public bool IsSpottedTrailer { get; set => SetProperty(ref field, value); }

    public DateTimeOffset DeliveryDateTime { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The nullable DateOnly is read and written in JSON through DateOnlyJsonConverter.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    public DateOnly? HarvestDate { get; set => SetProperty(ref field, value); }

    public decimal? GrossWeightLbs { get; set => SetProperty(ref field, value); }

    public decimal? TareWeightLbs { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter raises CleanWeight, because that weight is computed from this value minus
    /// DirtWeight.
    /// </summary>
    public decimal? NetWeightLbs
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CleanWeight)]);
        }
    }

    public int? WeightCertID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The automatic certificate number and the manual one both feed WeightCertNumberForDisplay, so
    /// each setter announces it.
    /// </summary>
    public string? WeightCertNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(WeightCertNumberForDisplay)]);
        }
    }

    public string? ManualWeightCertificateNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(WeightCertNumberForDisplay)]);
        }
    }

    /// <summary>
    /// Prefers WeightCertNumber and falls back to the manual number only when WeightCertNumber is
    /// null. An empty string is kept as is and is not replaced.
    /// </summary>
    public string? WeightCertNumberForDisplay => WeightCertNumber ?? ManualWeightCertificateNumber;

    public bool IsEndOfLot { get; set => SetProperty(ref field, value); }

    public int? SplitRearTrailerLoadID { get; set => SetProperty(ref field, value); }

    public string? PairedSplitLoadIdentifier { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter raises three dependents. LoadStatusDetails is included because the Unprocessed
    /// branch there shows this location's description.
    /// </summary>
    public LoadLocation? CurrentLoadLocation
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LocationTextualDescription),
                nameof(IsLocationConfirmed),
                nameof(LoadStatusDetails)
            ]);
        }
    }

    /// <summary>
    /// Location that was preassigned to the load.
    /// </summary>
    public LoadLocation? PreassignedLoadLocation
    {
        get;
        set
        {
            // Unlike CurrentLoadLocation, this setter does not raise LoadStatusDetails, because
            // the status text never reads the preassigned location.
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LocationTextualDescription),
                nameof(IsLocationConfirmed)
            ]);
        }
    }

    /// <summary>
    /// Simple textual description of where the load was checked off or where it currently is.
    /// </summary>
    public string? LocationTextualDescription => PreassignedLoadLocation is null
        ? CurrentLoadLocation?.Description
        : PreassignedLoadLocation.Description;

    /// <summary>
    /// Indicates whether the load has no preassigned location and its current location has been confirmed
    /// as the location the load is currently in.
    /// </summary>
    public bool IsLocationConfirmed => PreassignedLoadLocation is null && CurrentLoadLocation?.InDTS is not null;

    /// <summary>
    /// The fumigation batch the load is currently assigned to. If the load has never been fumigated,
    /// the property will be null.
    /// </summary>
    public FumigationBatch? CurrentFumigationBatch
    {
        // The setter raises FumigationStatus, which is read through this batch.
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(FumigationStatus),
            ]);
        }
    }

    /// <summary>
    /// The load's current fumigation status.
    /// </summary>
    public FumigationStatus FumigationStatus => CurrentFumigationBatch?.FumigationStatus ?? FumigationStatus.Untreated;

    /// <summary>
    /// RunID is shown in the run status texts and blocks CanMove whenever it is set, so the setter
    /// raises both.
    /// </summary>
    public int? RunID
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LoadStatusDetails),
                nameof(CanMove)
            ]);
        }
    }

    public int? RunPlantID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter raises LoadStatusDetails and PlantDescription, because this description appears
    /// in the FullyProcessed status text and comes first in PlantDescription.
    /// </summary>
    public string? RunPlantDescription
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LoadStatusDetails),
                nameof(PlantDescription)
            ]);
        }
    }

    /// <summary>
    /// Used only to build LoadStatusDetails. TanksDescriptions is a separate list that feeds
    /// TankDescription.
    /// </summary>
    public IEnumerable<string>? CurrentTanksDescription
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LoadStatusDetails)
            ]);
        }
    }

    public int CurrentTanksPlantID { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// This plant name appears in both tank status texts and is the second fallback in
    /// PlantDescription.
    /// </summary>
    public string? CurrentTanksPlantDescription
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LoadStatusDetails),
                nameof(PlantDescription)
            ]);
        }
    }
    /// <summary>
    /// Indicates if the load has ever been assigned to a tank. It does not check if it is currently in a tank.
    /// </summary>
    public bool HasTankAssignments { get; set => SetProperty(ref field, value); }

    public IEnumerable<string>? TanksDescriptions
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(TankDescription)
            ]);
        }
    }

    /// <summary>
    /// Joins the tank names with ", ". A null list is treated as empty, so the result is then an
    /// empty string, never null.
    /// </summary>
    public string? TankDescription => string.Join(", ", TanksDescriptions ?? []);

    public DateTimeOffset? ToRunDTS { get; set => SetProperty(ref field, value); }

    public int? ScheduledRunID { get; set => SetProperty(ref field, value); }

    public string? ScheduledRunLocation { get; set => SetProperty(ref field, value); }

    public int? ScheduledRunActualRunID { get; set => SetProperty(ref field, value); }

    public int? CurrentFrontTrailerID { get; set => SetProperty(ref field, value); }

    public string? CurrentFrontTrailerLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CombinedCurrentTrailerDescription)]);
        }
    }

    public string? CurrentFrontTrailerMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CombinedCurrentTrailerDescription)]);
        }
    }

    public int? CurrentRearTrailerID { get; set => SetProperty(ref field, value); }

    public string? CurrentRearTrailerLicensePlate
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CombinedCurrentTrailerDescription)]);
        }
    }

    public string? CurrentRearTrailerMarkedNumber
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CombinedCurrentTrailerDescription)]);
        }
    }

    /// <summary>
    /// For each trailer, prefers the marked number over the plate. For example, front number "7"
    /// and a rear trailer with only plate "XYZ" give "7 / XYZ". When all four values are null the
    /// result is " / ".
    /// </summary>
    public string CombinedCurrentTrailerDescription => $"{CurrentFrontTrailerMarkedNumber ?? CurrentFrontTrailerLicensePlate} / {CurrentRearTrailerMarkedNumber ?? CurrentRearTrailerLicensePlate}";

    /// <summary>
    /// Whether the load is in a tank is one of the three conditions in CanMove, so the setter
    /// raises CanMove.
    /// </summary>
    public bool IsInTank
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(CanMove)
            ]);
        }
    }

    /// <summary>
    /// The setter raises the description and the details, since both are derived from this status.
    /// </summary>
    public LoadStatus LoadStatus
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(LoadStatusDescription),
                nameof(LoadStatusDetails)
            ]);
        }
    }

    public string LoadStatusDescription => LoadStatus.GetEnumDescription();

    /// <summary>
    /// Builds the status text from different fields for each status. For example, FullyProcessed
    /// with RunID 42 and plant "P1" gives the localized run label followed by ": 42 (P1)". A null
    /// RunID leaves an empty spot.
    /// </summary>
    public string LoadStatusDetails
    {
        get
        {
            string loadStatusDetails;

            switch (LoadStatus)
            {
                case LoadStatus.FullyProcessed:
                    loadStatusDetails = $"{Strings.Run}: {RunID} ({RunPlantDescription})";
                    break;

                case LoadStatus.PartiallyProcessed:
                    // Shows the run and the current tanks together. The plant shown is the tanks'
                    // plant, not the run's plant.
                    loadStatusDetails = $"{Strings.Run}: {RunID}/{Strings.Tank}: {string.Join(", ", CurrentTanksDescription ?? [])} ({CurrentTanksPlantDescription})";
                    break;

                case LoadStatus.InTank:
                    loadStatusDetails = $"{Strings.Tank}: {string.Join(", ", CurrentTanksDescription ?? [])} ({CurrentTanksPlantDescription})";
                    break;

                case LoadStatus.Unprocessed:
                    // Unprocessed loads show where they are, falling back to the localized Unknown
                    // text when the current location or its description is null.
                    loadStatusDetails = CurrentLoadLocation?.Description ?? Strings.Unknown;
                    break;

                // NotApplicable, Undeliverable and Unspecified all end with any other status value
                // in the default branch, which gives Unknown.
                case LoadStatus.NotApplicable:
                case LoadStatus.Undeliverable:
                case LoadStatus.Unspecified:
                default:
                    loadStatusDetails = Strings.Unknown;
                    break;
            }
            return loadStatusDetails;
        }
    }

    /// <summary>
    /// Whether invoices exist decides both CanDelete and CannotDeleteReason, so the setter raises
    /// both.
    /// </summary>
    public bool HasInvoices
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(CanDelete),
                nameof(CannotDeleteReason)
            ]);
        }
    }

    public bool IsInStagingArea
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(CanDelete),
                nameof(CannotDeleteReason)
            ]);
        }
    }

    /// <summary>
    /// A load can be deleted only while it is in the staging area and has no invoices.
    /// </summary>
    public bool CanDelete => IsInStagingArea && !HasInvoices;

    public string CannotDeleteReason
    {
        get
        {
            // Invoices are checked first, so the invoiced message wins even when the load is also
            // outside the staging area.
            if (HasInvoices)
            {
                return string.Format(Strings.ErrorEntityHasBeenInvoicedAndCannotBeModified, Strings.Load);
            }

            // Gives an empty string exactly when CanDelete is true. Otherwise it gives the general
            // delete restriction message.
            return IsInStagingArea ? string.Empty : Strings.DeleteLoadRestriction;
        }
    }

    /// <summary>
    /// A load can move only if precleaning has not started, it is not in a tank, and no run is set.
    /// The setters for PrecleanerStartDTS, IsInTank and RunID all raise CanMove for this reason.
    /// </summary>
    public bool CanMove => !IsPrecleaned && !IsInTank && RunID is null;

    /// <summary>
    /// Becomes true as soon as a start time is set, whether or not PrecleanerEndDTS has been filled
    /// in.
    /// </summary>
    public bool IsPrecleaned => PrecleanerStartDTS is not null;

    /// <summary>
    /// Textual of the precleaner plant that the load was processed on or is currently being processed on,
    /// </summary>
    public string? PrecleanerPlantDescription
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(PlantDescription)
            ]);
        }
    }

    public DateTimeOffset? AddedToPrecleanerDTS { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// The setter raises IsPrecleaned and CanMove, because both follow from whether this timestamp
    /// is null.
    /// </summary>
    public DateTimeOffset? PrecleanerStartDTS
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([
                nameof(IsPrecleaned),
                nameof(CanMove)
            ]);
        }
    }

    public DateTimeOffset? PrecleanerEndDTS { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// Textual of the plant that the load has been processed or is currently being run on.
    /// </summary>
    public string? PlantDescription => RunPlantDescription ?? CurrentTanksPlantDescription ?? PrecleanerPlantDescription;

    /// <summary>
    /// The setter raises CleanWeight, which subtracts this value from NetWeightLbs.
    /// </summary>
    public int? DirtWeight
    {
        get;
        set
        {
            SetProperty(ref field, value);
            OnPropertyChanged([nameof(CleanWeight)]);
        }
    }

    /// <summary>
    /// Uses lifted arithmetic between decimal? and int?. For example, 40000 minus 1200 gives 38800,
    /// and the result is null if either operand is null.
    /// </summary>
    public decimal? CleanWeight => NetWeightLbs - DirtWeight;

    public byte TableConstantID { get; set => SetProperty(ref field, value); }

    public bool IsRunValidated { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// Count of loads represented in the load's data.
    /// </summary>
    public decimal LoadCount
    {
        get
        {
            // Double loads and double sluices count as one load. Each half of a front or rear
            // split counts as 0.5, so the two halves add up to 1.0.
            if (TrailerConfigurationTypeID is TrailerConfigurationType.DoubleLoad || TrailerConfigurationTypeID is TrailerConfigurationType.DoubleSluice)
            {
                return 1.0m;
            }
            else if (TrailerConfigurationTypeID is TrailerConfigurationType.FrontTrailerSplitLoad || TrailerConfigurationTypeID is TrailerConfigurationType.RearTrailerSplitLoad)
            {
                return 0.5m;
            }
            else
            {
                // Any other configuration counts as one load, which gives the same value as the
                // double configurations above.
                return 1.0m;
            }
        }
    }

    /// <summary>
    /// Returns the Load value so that the tagging code in TagModel treats this instance as a load.
    /// </summary>
    public override TagEntityTypes TagEntityType => TagEntityTypes.Load;
}

/*
 * Holds one pending load as a bindable object. Each settable property keeps its value in a private
 * field and calls NotifyPropertyChanged only when the incoming value differs from the stored one,
 * so assigning an equal value again does nothing. TrailerConfigurationType is the only computed
 * member: it maps the stored type number to a display string, which is why the
 * TrailerConfigurationTypeID setter also notifies it. No setter checks, clears or derives any
 * other property, so identifiers, names and weights stay consistent only if callers set them
 * together. HarvestDate alone has a custom JSON converter, and TagEntityType marks every instance
 * as a pending load.
 */
using System;
using System.Text.Json.Serialization;
using BriteLor.Properties;
using ZENLARIX.Utilities;

namespace ZENLARIX.Models.Read.PendingLoads
{
    /// <summary>
    /// NotifyPropertyChanged is not declared here, so it comes from TagModel or one of its
    /// ancestors. TagEntityType must be virtual or abstract there for the override at the end of
    /// this class to compile.
    /// </summary>
    public class PendingLoad : TagModel
    {
        /// <summary>
        /// These backing fields start at their type defaults (0, null or false) and are assigned
        /// only in the matching setters. A first assignment equal to the default, such as ID = 0 on
        /// a new instance or GrowerName = null, therefore raises no notification.
        /// </summary>
        private int id;
        private int cropYear;
        private int? siteID;
        private int pendingLoadTypeID;
        private string loadIdentifier;
        private Guid? fieldTicketMediaID;
        private int? growerID;
        private int? growerInformationID;
        private string growerName;
        private int? fieldID;
        private int? fieldInformationID;
        private string fieldName;
        private int? handlerID;
        private int? handlerInformationID;
        private string handler;
        private int? staticVarietyID;
        private string staticVariety;
        private int? preferredRunProductTypeID;
        private int? farmingTypeID;
        private int? trailerConfigurationTypeID;
        private int? receivingDriverID;
        private int? receivingTruckID;
        private int? receivingFrontTrailerID;
        private int? receivingRearTrailerID;
        private string deliveryCarrier;
        private string deliveryDriver;
        private string deliveryTruckPlate;
        private string deliveryTruckMark;
        private int? deliveryCarrierID;
        private int? deliveryDriverID;
        private int? deliveryTruckID;
        private string dispatchCarrier;
        private string dispatchDriver;
        private string dispatchTruckPlate;
        private string dispatchTruckMark;
        private int? dispatchCarrierID;
        private int? dispatchDriverID;
        private int? dispatchTruckID;
        private int? truckVehicleTareID;
        private int? frontTrailerVehicleTareID;
        private int? rearTrailerVehicleTareID;
        private string receivingFrontTrailerPlate;
        private string receivingFrontTrailerMark;
        private string receivingRearTrailerPlate;
        private string receivingRearTrailerMark;
        private DateOnly? harvestDate;
        private DateTimeOffset? dispatchDateTime;
        private DateTimeOffset? deliveryDateTime;
        private DateTimeOffset? receivedDTS;
        private decimal? grossWeightLbs;
        private decimal? tareWeightLbs;
        private decimal? netWeightLbs;
        /// <summary>
        /// The two flags are plain bools with no null state, so an unset flag reads as false.
        /// </summary>
        private bool isSpottedTrailer;
        private bool isEndOfLot;
        private int? splitTrailerPendingLoadID;

        public int ID
        {
            get => id;
            set
            {
                // This guard skips no-op writes. Setting ID to 42 twice stores and notifies once,
                // and the second call leaves everything untouched.
                if (id != value)
                {
                    id = value;
                    // The field is assigned before the notification, so any handler that reads ID
                    // back already sees the new value.
                    NotifyPropertyChanged();
                }
            }
        }

        public int CropYear
        {
            get => cropYear;
            set
            {
                if (cropYear != value)
                {
                    cropYear = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? SiteID
        {
            get => siteID;
            set
            {
                // The nullable comparison is lifted. Going from null to 7, or from 7 to null,
                // counts as a change and notifies. Going from null to null does not.
                if (siteID != value)
                {
                    siteID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int PendingLoadTypeID
        {
            get => pendingLoadTypeID;
            set
            {
                if (pendingLoadTypeID != value)
                {
                    pendingLoadTypeID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string LoadIdentifier
        {
            get => loadIdentifier;
            set
            {
                // String != compares by ordinal, case-sensitive content. Null and "" count as
                // different, so null to "" notifies, and so does "ab" to "AB". A different string
                // instance with the same characters does not notify.
                if (loadIdentifier != value)
                {
                    loadIdentifier = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public Guid? FieldTicketMediaID
        {
            get => fieldTicketMediaID;
            set
            {
                // Guid compares by value. A Guid equal to the stored one is not a change even if
                // it was produced separately, and null against any Guid is a change.
                if (fieldTicketMediaID != value)
                {
                    fieldTicketMediaID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? GrowerID
        {
            get => growerID;
            set
            {
                // GrowerID, GrowerInformationID and GrowerName are set independently. Changing the
                // ID neither clears nor notifies the name, so a caller that updates only one of
                // them leaves the group mismatched.
                if (growerID != value)
                {
                    growerID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? GrowerInformationID
        {
            get => growerInformationID;
            set
            {
                if (growerInformationID != value)
                {
                    growerInformationID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string GrowerName
        {
            get => growerName;
            set
            {
                if (growerName != value)
                {
                    growerName = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? FieldID
        {
            get => fieldID;
            set
            {
                // Field identifiers and FieldName follow the same rule: each is stored and
                // notified on its own, with no cross-update.
                if (fieldID != value)
                {
                    fieldID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? FieldInformationID
        {
            get => fieldInformationID;
            set
            {
                if (fieldInformationID != value)
                {
                    fieldInformationID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string FieldName
        {
            get => fieldName;
            set
            {
                if (fieldName != value)
                {
                    fieldName = value;
                    NotifyPropertyChanged();
                }
            }
        }


        public int? HandlerID
        {
            get => handlerID;
            set
            {
                // HandlerID, HandlerInformationID and Handler are likewise independent. Setting
                // HandlerID does not refresh the Handler text.
                if (handlerID != value)
                {
                    handlerID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? HandlerInformationID
        {
            get => handlerInformationID;
            set
            {
                if (handlerInformationID != value)
                {
                    handlerInformationID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Handler
        {
            get => handler;
            set
            {
                if (handler != value)
                {
                    handler = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? StaticVarietyID
        {
            get => staticVarietyID;
            set
            {
                // StaticVarietyID and StaticVariety are not linked either. The text is whatever
                // was last assigned, whatever the ID holds.
                if (staticVarietyID != value)
                {
                    staticVarietyID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string StaticVariety
        {
            get => staticVariety;
            set
            {
                if (staticVariety != value)
                {
                    staticVariety = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? PreferredRunProductTypeID
        {
            get => preferredRunProductTypeID;
            set
            {
                if (preferredRunProductTypeID != value)
                {
                    preferredRunProductTypeID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? FarmingTypeID
        {
            get => farmingTypeID;
            set
            {
                if (farmingTypeID != value)
                {
                    farmingTypeID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This property is read-only and recomputed on every get. It has no field and no setter,
        /// so it changes only when TrailerConfigurationTypeID changes, and that setter raises its
        /// notification.
        /// </summary>
        public string TrailerConfigurationType
        {
            get
            {
                // A null ID reads as an empty string rather than null, the same result as an
                // unrecognised number.
                if (!TrailerConfigurationTypeID.HasValue) return string.Empty;
                else
                {
                    // The nullable int is cast straight to the enum. Any number that matches none
                    // of the four members handled below falls to the default branch and also shows as an
                    // empty string.
                    switch ((TrailerConfigurationType)TrailerConfigurationTypeID)
                    {
                        // Cases match on the numeric value behind each enum member. An ID equal to
                        // FullLoad's value returns Strings.FullLoad, and likewise for the other
                        // three.
                        case Models.TrailerConfigurationType.FullLoad:
                            return Strings.FullLoad;
                        case Models.TrailerConfigurationType.SingleTrailerLoad:
                            return Strings.SingleTrailerLoad;
                        case Models.TrailerConfigurationType.FrontTrailerSplitLoad:
                            return Strings.FrontTrailerSplitLoad;
                        case Models.TrailerConfigurationType.RearTrailerSplitLoad:
                            return Strings.RearTrailerSplitLoad;
                        default:
                            return string.Empty;
                    }
                }
            }
        }

        public int? TrailerConfigurationTypeID
        {
            get => trailerConfigurationTypeID;
            set
            {
                // The same change guard applies as elsewhere, so an unchanged ID raises neither of
                // the two notifications below.
                if (trailerConfigurationTypeID != value)
                {
                    trailerConfigurationTypeID = value;
                    // The derived TrailerConfigurationType is notified before the ID itself. Both
                    // calls come after the field assignment, so a listener reading either property
                    // during its handler already sees the new value.
                    NotifyPropertyChanged(nameof(TrailerConfigurationType));
                    NotifyPropertyChanged();
                }
            }
        }

        public int? ReceivingDriverID
        {
            get => receivingDriverID;
            set
            {
                if (receivingDriverID != value)
                {
                    receivingDriverID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? ReceivingTruckID
        {
            get => receivingTruckID;
            set
            {
                if (receivingTruckID != value)
                {
                    receivingTruckID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The receiving truck and trailer IDs are kept apart from the receiving plate and mark
        /// strings further down. Nothing here links an ID to its text.
        /// </summary>
        public int? ReceivingFrontTrailerID
        {
            get => receivingFrontTrailerID;
            set
            {
                if (receivingFrontTrailerID != value)
                {
                    receivingFrontTrailerID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? ReceivingRearTrailerID
        {
            get => receivingRearTrailerID;
            set
            {
                if (receivingRearTrailerID != value)
                {
                    receivingRearTrailerID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DeliveryCarrier
        {
            get => deliveryCarrier;
            set
            {
                // The delivery group (carrier, driver, truck plate and mark, plus their three IDs)
                // mirrors the dispatch group below field for field. The two groups are stored
                // separately and never copied into each other.
                if (deliveryCarrier != value)
                {
                    deliveryCarrier = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DeliveryDriver
        {
            get => deliveryDriver;
            set
            {
                if (deliveryDriver != value)
                {
                    deliveryDriver = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DeliveryTruckPlate
        {
            get => deliveryTruckPlate;
            set
            {
                if (deliveryTruckPlate != value)
                {
                    deliveryTruckPlate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DeliveryTruckMark
        {
            get => deliveryTruckMark;
            set
            {
                if (deliveryTruckMark != value)
                {
                    deliveryTruckMark = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DeliveryCarrierID
        {
            get => deliveryCarrierID;
            set
            {
                if (deliveryCarrierID != value)
                {
                    deliveryCarrierID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DeliveryDriverID
        {
            get => deliveryDriverID;
            set
            {
                if (deliveryDriverID != value)
                {
                    deliveryDriverID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DeliveryTruckID
        {
            get => deliveryTruckID;
            set
            {
                if (deliveryTruckID != value)
                {
                    deliveryTruckID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DispatchCarrier
        {
            get => dispatchCarrier;
            set
            {
                // The dispatch strings follow the same ordinal change rule. Changing
                // DispatchCarrier does not touch DispatchCarrierID, and the ID does not touch the
                // string.
                if (dispatchCarrier != value)
                {
                    dispatchCarrier = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DispatchDriver
        {
            get => dispatchDriver;
            set
            {
                if (dispatchDriver != value)
                {
                    dispatchDriver = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DispatchTruckPlate
        {
            get => dispatchTruckPlate;
            set
            {
                if (dispatchTruckPlate != value)
                {
                    dispatchTruckPlate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DispatchTruckMark
        {
            get => dispatchTruckMark;
            set
            {
                if (dispatchTruckMark != value)
                {
                    dispatchTruckMark = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DispatchCarrierID
        {
            get => dispatchCarrierID;
            set
            {
                if (dispatchCarrierID != value)
                {
                    dispatchCarrierID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DispatchDriverID
        {
            get => dispatchDriverID;
            set
            {
                if (dispatchDriverID != value)
                {
                    dispatchDriverID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? DispatchTruckID
        {
            get => dispatchTruckID;
            set
            {
                if (dispatchTruckID != value)
                {
                    dispatchTruckID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? TruckVehicleTareID
        {
            get => truckVehicleTareID;
            set
            {
                // The three tare references are separate from TareWeightLbs. Setting any of them
                // changes neither the stored weight nor its notification.
                if (truckVehicleTareID != value)
                {
                    truckVehicleTareID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? FrontTrailerVehicleTareID
        {
            get => frontTrailerVehicleTareID;
            set
            {
                if (frontTrailerVehicleTareID != value)
                {
                    frontTrailerVehicleTareID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? RearTrailerVehicleTareID
        {
            get => rearTrailerVehicleTareID;
            set
            {
                if (rearTrailerVehicleTareID != value)
                {
                    rearTrailerVehicleTareID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ReceivingFrontTrailerPlate
        {
            get => receivingFrontTrailerPlate;
            set
            {
                if (receivingFrontTrailerPlate != value)
                {
                    // Plate and mark are stored per trailer. A caller that changes a trailer
                    // should update both strings, because neither setter clears the other.
                    receivingFrontTrailerPlate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ReceivingFrontTrailerMark
        {
            get => receivingFrontTrailerMark;
            set
            {
                if (receivingFrontTrailerMark != value)
                {
                    receivingFrontTrailerMark = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ReceivingRearTrailerPlate
        {
            get => receivingRearTrailerPlate;
            set
            {
                if (receivingRearTrailerPlate != value)
                {
                    receivingRearTrailerPlate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ReceivingRearTrailerMark
        {
            get => receivingRearTrailerMark;
            set
            {
                if (receivingRearTrailerMark != value)
                {
                    receivingRearTrailerMark = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// System.Text.Json uses the named converter for this property when serializing and
        /// deserializing. The DateTimeOffset properties below use the serializer's default
        /// handling.
        /// </summary>
        [JsonConverter(typeof(ZENLARIX.Utilities.DateOnlyHelper.DateOnlyJsonConverter))]
        public DateOnly? HarvestDate
        {
            get => harvestDate;
            set
            {
                // DateOnly equality compares the calendar day only, so reassigning the same date
                // is silent.
                if (harvestDate != value)
                {
                    harvestDate = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTimeOffset? DispatchDateTime
        {
            get => dispatchDateTime;
            set
            {
                // DateTimeOffset equality compares the instant only. A value for the same moment
                // with a different offset counts as equal here, so it is neither stored nor
                // notified, and the old offset stays.
                if (dispatchDateTime != value)
                {
                    dispatchDateTime = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTimeOffset? DeliveryDateTime
        {
            get => deliveryDateTime;
            set
            {
                // The same instant-only comparison applies, so changing only the offset of
                // DeliveryDateTime has no effect.
                if (deliveryDateTime != value)
                {
                    deliveryDateTime = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTimeOffset? ReceivedDTS
        {
            get => receivedDTS;
            set
            {
                // ReceivedDTS follows the same rule: only a different moment in time replaces the
                // stored value.
                if (receivedDTS != value)
                {
                    receivedDTS = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gross, tare and net are stored independently. Setting gross to 80,000 and tare to 30,000
        /// leaves NetWeightLbs at whatever it last held, and it does not notify, until net is set
        /// to 50,000 explicitly.
        /// </summary>
        public decimal? GrossWeightLbs
        {
            get => grossWeightLbs;
            set
            {
                // Decimal equality ignores scale, so 1500.0 and 1500.00 compare equal. The second
                // assignment is skipped and the first scale is kept.
                if (grossWeightLbs != value)
                {
                    grossWeightLbs = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal? TareWeightLbs
        {
            get => tareWeightLbs;
            set
            {
                if (tareWeightLbs != value)
                {
                    tareWeightLbs = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal? NetWeightLbs
        {
            get => netWeightLbs;
            set
            {
                if (netWeightLbs != value)
                {
                    netWeightLbs = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool IsSpottedTrailer
        {
            get => isSpottedTrailer;
            set
            {
                // A bool has only two states, so every real change is a flip, and only a flip
                // notifies.
                if (isSpottedTrailer != value)
                {
                    isSpottedTrailer = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool IsEndOfLot
        {
            get => isEndOfLot;
            set
            {
                if (isEndOfLot != value)
                {
                    isEndOfLot = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int? SplitTrailerPendingLoadID
        {
            get => splitTrailerPendingLoadID;
            set
            {
                if (splitTrailerPendingLoadID != value)
                {
                    // This holds another pending load's number as a plain nullable int. This class
                    // neither looks it up nor checks that it differs from ID.
                    splitTrailerPendingLoadID = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This expression-bodied override returns the same constant for every instance. It has no
        /// setter and never notifies.
        /// </summary>
        public override TagEntityTypes TagEntityType => TagEntityTypes.PendingLoad;
    }
}

/*
 * Holds one load from a full load search as a bindable object. Each settable property stores into
 * a private field and, only when the new value differs, calls NotifyPropertyChanged for itself and
 * for every read-only property computed from it. The read-only properties build display values
 * from the stored fields: grower and field text, truck and trailer labels, tank loading time,
 * clean weight, and a status line chosen by LoadStatus. None of the computed values is cached, so
 * each read recomputes it from the current fields whatever order the setters ran in. The instance
 * reports itself as a Load tag entity through the base type.
 */
namespace ZENLARIX.Models.Read.Loads
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json.Serialization;
    using BriteLor.Properties;
    using BriteLor.Utilities;
    using ZENLARIX.Models.Read.Fumigation;
    using ZENLARIX.Utilities.DateOnlyHelper;
    
    /// <summary>
    /// Derives from TagModel, which supplies NotifyPropertyChanged and the TagEntityType member
    /// overridden at the bottom of the class.
    /// </summary>
    public class FullSearchLoad : TagModel
    {
        #region ID
        private int id = 0;

        public int ID
        {
            get => this.id;
            set
            {
                // Returning early on an equal value means reassigning the same ID raises no
                // notification at all.
                if (this.id == value) return;

                this.id = value;
                this.NotifyPropertyChanged(nameof(ID));
            }
        }
        #endregion ID

        #region CropYear
        private int cropYear = 0;

        public int CropYear
        {
            get => this.cropYear;
            set
            {
                if (this.cropYear == value) return;

                this.cropYear = value;
                this.NotifyPropertyChanged(nameof(CropYear));
            }
        }
        #endregion CropYear

        #region LoadIdentifier
        private string loadIdentifier;

        public string LoadIdentifier
        {
            get => this.loadIdentifier;
            set
            {
                // Ordinal comparison treats a change only in letter case as a new value that
                // notifies, while two nulls compare equal and return early.
                if (String.Equals(this.loadIdentifier, value, StringComparison.Ordinal)) return;

                this.loadIdentifier = value;
                this.NotifyPropertyChanged(nameof(LoadIdentifier));
            }
        }
        #endregion LoadIdentifier

        #region GrowerName
        private string growerName;

        public string GrowerName
        {
            get => this.growerName;
            set
            {
                if (String.Equals(this.growerName, value, StringComparison.Ordinal)) return;

                this.growerName = value;
                // GrowerFieldDescription reads this field, so it is announced before GrowerName
                // itself. FieldName's setter does the same.
                this.NotifyPropertyChanged(nameof(GrowerFieldDescription));
                this.NotifyPropertyChanged(nameof(GrowerName));
            }
        }
        #endregion GrowerName

        #region FieldName
        private string fieldName;

        public string FieldName
        {
            get => this.fieldName;
            set
            {
                if (String.Equals(this.fieldName, value, StringComparison.Ordinal)) return;

                this.fieldName = value;
                this.NotifyPropertyChanged(nameof(GrowerFieldDescription));
                this.NotifyPropertyChanged(nameof(FieldName));
            }
        }
        #endregion FieldName

        /// <summary>
        /// Joins the two names with a slash, so grower "G1" and field "F2" give "G1/F2". A null
        /// name interpolates as empty, so a missing field gives "G1/".
        /// </summary>
        public string GrowerFieldDescription => $"{GrowerName}/{FieldName}";

        #region VarietyDescription
        private string varietyDescription;

        public string VarietyDescription
        {
            get => this.varietyDescription;
            set
            {
                if (String.Equals(this.varietyDescription, value, StringComparison.Ordinal)) return;

                this.varietyDescription = value;
                this.NotifyPropertyChanged(nameof(VarietyDescription));
            }
        }
        #endregion VarietyDescription

        #region HandlerName
        private string handlerName;

        public string HandlerName
        {
            get => this.handlerName;
            set
            {
                if (String.Equals(this.handlerName, value, StringComparison.Ordinal)) return;

                this.handlerName = value;
                this.NotifyPropertyChanged(nameof(HandlerName));
            }
        }
        #endregion HandlerName

        #region ContractNumber
        private string contractNumber;

        public string ContractNumber
        {
            get => this.contractNumber;
            set
            {
                if (String.Equals(this.contractNumber, value, StringComparison.Ordinal)) return;

                this.contractNumber = value;
                this.NotifyPropertyChanged(nameof(ContractNumber));
            }
        }
        #endregion ContractNumber

        #region FarmingTypeID
        private FarmingType farmingTypeID;

        public FarmingType FarmingTypeID
        {
            get => this.farmingTypeID;
            set
            {
                if (this.farmingTypeID == value) return;

                this.farmingTypeID = value;
                // FarmingTypeDescription calls GetEnumDescription on every read, so it has to be
                // re-announced whenever the ID changes.
                this.NotifyPropertyChanged(nameof(FarmingTypeDescription));
                this.NotifyPropertyChanged(nameof(FarmingTypeID));
            }
        }

        public string FarmingTypeDescription => this.FarmingTypeID.GetEnumDescription();
        #endregion FarmingTypeID

        #region PreferredRunProductTypeID
        private ProductType preferredRunProductTypeID;

        public ProductType PreferredRunProductTypeID
        {
            get => this.preferredRunProductTypeID;
            set
            {
                if (this.preferredRunProductTypeID == value) return;

                this.preferredRunProductTypeID = value;
                // Both the preferred description and the combined RunProductTypeDescription read
                // this value. The combined one shows it only while the actual type's description
                // is null or empty.
                this.NotifyPropertyChanged(nameof(PreferredRunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(RunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(PreferredRunProductTypeID));
            }
        }

        public string PreferredRunProductTypeDescription => this.PreferredRunProductTypeID.GetEnumDescription();
        #endregion PreferredRunProductTypeID

        #region ActualRunProductTypeID
        private ProductType? actualRunProductTypeID = null;

        public ProductType? ActualRunProductTypeID
        {
            get => this.actualRunProductTypeID;
            set
            {
                if (this.actualRunProductTypeID == value) return;

                this.actualRunProductTypeID = value;
                this.NotifyPropertyChanged(nameof(ActualRunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(RunProductTypeDescription));
                this.NotifyPropertyChanged(nameof(ActualRunProductTypeID));
            }
        }

        public string ActualRunProductTypeDescription => this.ActualRunProductTypeID.GetEnumDescription();

        /// <summary>
        /// Prefers the actual run type's description and falls back to the preferred type's
        /// description when the actual one is null or empty.
        /// </summary>
        public string RunProductTypeDescription => string.IsNullOrEmpty(ActualRunProductTypeDescription) ? PreferredRunProductTypeDescription : ActualRunProductTypeDescription;
        #endregion ActualRunProductTypeID

        #region GrossWeightLbs
        private decimal? grossWeightLbs = null;

        public decimal? GrossWeightLbs
        {
            get => this.grossWeightLbs;
            set
            {
                if (this.grossWeightLbs == value) return;

                this.grossWeightLbs = value;
                this.NotifyPropertyChanged(nameof(GrossWeightLbs));
            }
        }
        #endregion GrossWeightLbs

        #region TareWeightLbs
        private decimal? tareWeightLbs = null;

        public decimal? TareWeightLbs
        {
            get => this.tareWeightLbs;
            set
            {
                if (this.tareWeightLbs == value) return;

                this.tareWeightLbs = value;
                this.NotifyPropertyChanged(nameof(TareWeightLbs));
            }
        }
        #endregion TareWeightLbs

        #region NetWeightLbs
        private decimal? netWeightLbs = null;

        public decimal? NetWeightLbs
        {
            get => this.netWeightLbs;
            set
            {
                if (this.netWeightLbs == value) return;

                this.netWeightLbs = value;
                // Of the three weights, only net feeds CleanWeightLbs. Gross and tare setters notify nothing
                // derived, because net is stored on its own and not computed from them.
                this.NotifyPropertyChanged(nameof(CleanWeightLbs));
                this.NotifyPropertyChanged(nameof(NetWeightLbs));
            }
        }
        #endregion NetWeightLbs

        #region IsManualWeightEntry
        private bool isManualWeightEntry = false;

        public bool IsManualWeightEntry
        {
            get => this.isManualWeightEntry;
            set
            {
                if (this.isManualWeightEntry == value) return;

                this.isManualWeightEntry = value;
                this.NotifyPropertyChanged(nameof(IsManualWeightEntry));
            }
        }
        #endregion IsManualWeightEntry

        #region Carrier
        private string carrier;

        public string Carrier
        {
            get => this.carrier;
            set
            {
                if (String.Equals(this.carrier, value, StringComparison.Ordinal)) return;

                this.carrier = value;
                this.NotifyPropertyChanged(nameof(Carrier));
            }
        }
        #endregion Carrier

        #region ReceivingDriverName
        private string receivingDriverName;

        public string ReceivingDriverName
        {
            get => this.receivingDriverName;
            set
            {
                if (String.Equals(this.receivingDriverName, value, StringComparison.Ordinal)) return;

                this.receivingDriverName = value;
                this.NotifyPropertyChanged(nameof(ReceivingDriverName));
            }
        }
        #endregion ReceivingDriverName

        #region DeliveryDriverName
        private string deliveryDriverName;

        public string DeliveryDriverName
        {
            get => this.deliveryDriverName;
            set
            {
                if (String.Equals(this.deliveryDriverName, value, StringComparison.Ordinal)) return;

                this.deliveryDriverName = value;
                this.NotifyPropertyChanged(nameof(DeliveryDriverName));
            }
        }
        #endregion DeliveryDriverName

        #region ReceivingTruckLicensePlateNumber
        private string receivingTruckLicensePlateNumber;

        public string ReceivingTruckLicensePlateNumber
        {
            get => this.receivingTruckLicensePlateNumber;
            set
            {
                if (string.Equals(this.receivingTruckLicensePlateNumber, value, StringComparison.Ordinal)) return;

                this.receivingTruckLicensePlateNumber = value;
                // ReceivingTruck combines both receiving truck numbers, so a change to either one
                // re-announces it.
                this.NotifyPropertyChanged(nameof(ReceivingTruck));
                this.NotifyPropertyChanged(nameof(ReceivingTruckLicensePlateNumber));
            }
        }
        #endregion ReceivingTruckLicensePlateNumber

        #region ReceivingTruckMarkedNumber
        private string receivingTruckMarkedNumber;

        public string ReceivingTruckMarkedNumber
        {
            get => this.receivingTruckMarkedNumber;
            set
            {
                if (string.Equals(this.receivingTruckMarkedNumber, value, StringComparison.Ordinal)) return;

                this.receivingTruckMarkedNumber = value;
                this.NotifyPropertyChanged(nameof(ReceivingTruck));
                this.NotifyPropertyChanged(nameof(ReceivingTruckMarkedNumber));
            }
        }
        #endregion ReceivingTruckMarkedNumber

        /// <summary>
        /// Tests the marked number only for null. Marked "12" with plate "ABC" gives "12 - ABC" and
        /// a null marked number gives just "ABC", but an empty marked number still yields " - ABC".
        /// </summary>
        public string ReceivingTruck => ReceivingTruckMarkedNumber is null ? ReceivingTruckLicensePlateNumber : $"{ReceivingTruckMarkedNumber} - {ReceivingTruckLicensePlateNumber}";

        #region DeliveryTruckLicensePlateNumber
        private string deliveryTruckLicensePlateNumber;

        public string DeliveryTruckLicensePlateNumber
        {
            get => this.deliveryTruckLicensePlateNumber;
            set
            {
                if (string.Equals(this.deliveryTruckLicensePlateNumber, value, StringComparison.Ordinal)) return;

                this.deliveryTruckLicensePlateNumber = value;
                this.NotifyPropertyChanged(nameof(DeliveryTruck));
                this.NotifyPropertyChanged(nameof(DeliveryTruckLicensePlateNumber));
            }
        }
        #endregion DeliveryTruckLicensePlateNumber

        #region DeliveryTruckMarkedNumber
        private string deliveryTruckMarkedNumber;

        public string DeliveryTruckMarkedNumber
        {
            get => this.deliveryTruckMarkedNumber;
            set
            {
                if (string.Equals(this.deliveryTruckMarkedNumber, value, StringComparison.Ordinal)) return;

                this.deliveryTruckMarkedNumber = value;
                this.NotifyPropertyChanged(nameof(DeliveryTruck));
                this.NotifyPropertyChanged(nameof(DeliveryTruckMarkedNumber));
            }
        }
        #endregion DeliveryTruckMarkedNumber

        /// <summary>
        /// Built the same way as ReceivingTruck, from the delivery truck's marked number and plate.
        /// </summary>
        public string DeliveryTruck => DeliveryTruckMarkedNumber is null ? DeliveryTruckLicensePlateNumber : $"{DeliveryTruckMarkedNumber} - {DeliveryTruckLicensePlateNumber}";

        #region ReceivingFrontTrailer
        private string receivingFrontTrailer;

        public string ReceivingFrontTrailer
        {
            get => this.receivingFrontTrailer;
            set
            {
                if (string.Equals(this.receivingFrontTrailer, value, StringComparison.Ordinal)) return;

                this.receivingFrontTrailer = value;
                this.NotifyPropertyChanged(nameof(ReceivingTrailers));
                this.NotifyPropertyChanged(nameof(ReceivingFrontTrailer));
            }
        }
        #endregion ReceivingFrontTrailer

        #region ReceivingRearTrailer
        private string receivingRearTrailer;

        public string ReceivingRearTrailer
        {
            get => this.receivingRearTrailer;
            set
            {
                if (string.Equals(this.receivingRearTrailer, value, StringComparison.Ordinal)) return;

                this.receivingRearTrailer = value;
                this.NotifyPropertyChanged(nameof(ReceivingTrailers));
                this.NotifyPropertyChanged(nameof(ReceivingRearTrailer));
            }
        }
        #endregion ReceivingRearTrailer

        /// <summary>
        /// Unlike the truck labels, this treats a null or empty rear trailer as absent. Front "T1"
        /// with rear "T2" gives "T1 / T2"; with no rear trailer it gives just "T1".
        /// </summary>
        public string ReceivingTrailers => string.IsNullOrEmpty(ReceivingRearTrailer) ? ReceivingFrontTrailer : $"{ReceivingFrontTrailer} / {ReceivingRearTrailer}";

        #region CurrentFrontTrailer
        private string currentFrontTrailer;

        public string CurrentFrontTrailer
        {
            get => this.currentFrontTrailer;
            set
            {
                if (string.Equals(this.currentFrontTrailer, value, StringComparison.Ordinal)) return;

                this.currentFrontTrailer = value;
                this.NotifyPropertyChanged(nameof(CurrentTrailers));
                this.NotifyPropertyChanged(nameof(CurrentFrontTrailer));
            }
        }
        #endregion CurrentFrontTrailer

        #region CurrentRearTrailer
        private string currentRearTrailer;

        public string CurrentRearTrailer
        {
            get => this.currentRearTrailer;
            set
            {
                if (string.Equals(this.currentRearTrailer, value, StringComparison.Ordinal)) return;

                this.currentRearTrailer = value;
                this.NotifyPropertyChanged(nameof(CurrentTrailers));
                this.NotifyPropertyChanged(nameof(CurrentRearTrailer));
            }
        }
        #endregion CurrentRearTrailer

        /// <summary>
        /// Same rule as ReceivingTrailers, applied to the current trailers, which are stored
        /// separately from the receiving ones.
        /// </summary>
        public string CurrentTrailers => string.IsNullOrEmpty(CurrentRearTrailer) ? CurrentFrontTrailer : $"{CurrentFrontTrailer} / {CurrentRearTrailer}";

        #region TrailerConfigurationTypeID
        private TrailerConfigurationType trailerConfigurationTypeID;

        public TrailerConfigurationType TrailerConfigurationTypeID
        {
            get => this.trailerConfigurationTypeID;
            set
            {
                if (this.trailerConfigurationTypeID == value) return;

                this.trailerConfigurationTypeID = value;
                // LoadCount and Split both switch on this value, so both are re-announced before
                // the ID itself.
                this.NotifyPropertyChanged(nameof(LoadCount));
                this.NotifyPropertyChanged(nameof(Split));
                this.NotifyPropertyChanged(nameof(TrailerConfigurationTypeID));
            }
        }

        /// <summary>
        /// Counts either split configuration as half a load and every other value, B_Train and
        /// unlisted ones included, as one whole load. Two split halves therefore add up to 1.
        /// </summary>
        public decimal LoadCount => this.TrailerConfigurationTypeID switch
        {
            TrailerConfigurationType.FrontTrailerSingleLoad or TrailerConfigurationType.RearTrailerSingleLoad => 1m,
            TrailerConfigurationType.FrontTrailerSplitLoad or TrailerConfigurationType.RearTrailerSplitLoad => 0.5m,
            TrailerConfigurationType.B_Train => 1m,
            _ => 1m,
        };
        #endregion TrailerConfigurationTypeID

        #region LoadLocation
        /// <summary>
        /// Starts null, and every computed location property checks for null before reading from
        /// it.
        /// </summary>
        private LoadLocation loadLocation = null;

        public LoadLocation LoadLocation
        {
            get => this.loadLocation;
            set
            {
                // Static object.Equals is true when both sides are null or the same reference, and
                // otherwise defers to LoadLocation's own Equals. So whether an equal but distinct
                // instance notifies depends on that type.
                if (Equals(this.loadLocation, value)) return;

                this.loadLocation = value;
                // Four computed properties read the location, including LoadStatusDetails in its
                // Unprocessed branch.
                NotifyPropertyChanged(nameof(LoadLocationArea));
                NotifyPropertyChanged(nameof(LoadLocationAreaRowColumn));
                NotifyPropertyChanged(nameof(PlantDescription));
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                NotifyPropertyChanged(nameof(LoadLocation));
            }
        }

        /// <summary>
        /// A null location gives an empty string rather than null, and LoadLocationAreaRowColumn
        /// embeds this value directly.
        /// </summary>
        public string LoadLocationArea => LoadLocation?.AreaDescription ?? string.Empty;

        public string LoadLocationAreaRowColumn
        {
            get
            {
                // There are three cases. No location gives empty text, and a location without an
                // XY position gives only the area. A location with a position appends row and
                // column, so area "A", row "3" and column "7" give "A - 3 : 7 " with a trailing
                // space.
                if (LoadLocation is null)
                {
                    return string.Empty;
                }
                else if (!LoadLocation.HasXYPosition)
                {
                    return LoadLocationArea;
                }
                else
                {
                    return $"{LoadLocationArea} - {this.LoadLocation.AreaRowDescription} : {this.LoadLocation.AreaColumnDescription} ";
                }
            }
        }

        /// <summary>
        /// Shows the area only when that area is a plant. With no location, or a non-plant area,
        /// the result is empty.
        /// </summary>
        public string PlantDescription => LoadLocation is null || !LoadLocation.AreaIsPlant ? string.Empty : LoadLocation.AreaDescription;
        #endregion LoadLocation

        #region SiteDescription
        private string siteDescription;

        public string SiteDescription
        {
            get => this.siteDescription;
            set
            {
                if (String.Equals(this.siteDescription, value, StringComparison.Ordinal)) return;

                this.siteDescription = value;
                this.NotifyPropertyChanged(nameof(SiteDescription));
            }
        }
        #endregion SiteDescription

        #region CurrentFumigationBatch
        private FumigationBatch currentFumigationBatch = null;

        public FumigationBatch CurrentFumigationBatch
        {
            get => this.currentFumigationBatch;
            set
            {
                // Uses the same null-aware Equals check as LoadLocation. FumigationStatus is the
                // only computed value that reads this batch.
                if (Equals(this.currentFumigationBatch, value)) return;

                this.currentFumigationBatch = value;
                NotifyPropertyChanged(nameof(FumigationStatus));
                NotifyPropertyChanged(nameof(CurrentFumigationBatch));
            }
        }

        /// <summary>
        /// A load with no current batch reports Untreated; otherwise the status is read straight
        /// from the batch.
        /// </summary>
        public FumigationStatus FumigationStatus => CurrentFumigationBatch is null ? FumigationStatus.Untreated : CurrentFumigationBatch.FumigationStatus;
        #endregion CurrentFumigationBatch

        #region LastFumigationDTS
        private DateTimeOffset? lastFumigationDTS = null;

        public DateTimeOffset? LastFumigationDTS
        {
            get => this.lastFumigationDTS;
            set
            {
                // DateTimeOffset equality compares instants, so the same moment given with a
                // different offset counts as unchanged and is neither stored nor announced.
                if (this.lastFumigationDTS == value) return;

                this.lastFumigationDTS = value;
                this.NotifyPropertyChanged(nameof(LastFumigationDTS));
            }
        }
        #endregion LastFumigationDTS

        #region TankLoadStartDTS
        private DateTimeOffset? tankLoadStartDTS = null;

        public DateTimeOffset? TankLoadStartDTS
        {
            get => this.tankLoadStartDTS;
            set
            {
                if (this.tankLoadStartDTS == value) return;

                this.tankLoadStartDTS = value;
                // Both the duration and its text form read the start and end times, so either
                // setter re-announces both.
                NotifyPropertyChanged(nameof(TankLoadingDuration));
                NotifyPropertyChanged(nameof(TankLoadingDurationDisplay));
                this.NotifyPropertyChanged(nameof(TankLoadStartDTS));
            }
        }
        #endregion TankLoadStartDTS

        #region TankLoadEndDTS
        private DateTimeOffset? tankLoadEndDTS = null;

        public DateTimeOffset? TankLoadEndDTS
        {
            get => this.tankLoadEndDTS;
            set
            {
                if (this.tankLoadEndDTS == value) return;

                this.tankLoadEndDTS = value;
                NotifyPropertyChanged(nameof(TankLoadingDuration));
                NotifyPropertyChanged(nameof(TankLoadingDurationDisplay));
                this.NotifyPropertyChanged(nameof(TankLoadEndDTS));
            }
        }
        #endregion TankLoadEndDTS

        /// <summary>
        /// Returns null unless both times are set; otherwise the difference is rebuilt from its
        /// total seconds. Start 08:00 and end 10:05:30 give 2 h 5 min 30 s.
        /// </summary>
        public TimeSpan? TankLoadingDuration => TankLoadStartDTS is null || TankLoadEndDTS is null ? null : TimeSpan.FromSeconds((TankLoadEndDTS - TankLoadStartDTS)?.TotalSeconds ?? 0);
        /// <summary>
        /// Hours come from Math.Floor of TotalHours and are not capped at 24, while minutes come
        /// from the Minutes component and seconds are dropped. So 2 h 5 min 30 s shows "02:05" and
        /// 27 h 3 min shows "27:03".
        /// </summary>
        public string TankLoadingDurationDisplay => TankLoadingDuration is null ? string.Empty : $"{Math.Floor(TankLoadingDuration?.TotalHours ?? 0):00}:{TankLoadingDuration?.Minutes ?? 0:00}";

        #region RunID
        /// <summary>
        /// RunID, RunPlantDescription, both tank fields and LoadStatus all feed LoadStatusDetails,
        /// so each of their setters re-announces it.
        /// </summary>
        private int? runID = null;

        public int? RunID
        {
            get => this.runID;
            set
            {
                if (this.runID == value) return;

                this.runID = value;
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                this.NotifyPropertyChanged(nameof(RunID));
            }
        }
        #endregion RunID

        #region RunStatus
        /// <summary>
        /// RunStatus and ToRunDTS are plain stored values that no computed property reads, so their
        /// setters announce only themselves.
        /// </summary>
        private string runStatus;

        public string RunStatus
        {
            get => this.runStatus;
            set
            {
                if (string.Equals(this.runStatus, value, StringComparison.Ordinal)) return;

                this.runStatus = value;
                NotifyPropertyChanged(nameof(RunStatus));
            }
        }
        #endregion RunStatus

        #region ToRunDTS
        private DateTimeOffset? toRunDTS = null;

        public DateTimeOffset? ToRunDTS
        {
            get => this.toRunDTS;
            set
            {
                if (this.toRunDTS == value) return;

                this.toRunDTS = value;
                this.NotifyPropertyChanged(nameof(ToRunDTS));
            }
        }
        #endregion ToRunDTS

        #region RunPlantDescription
        private string runPlantDescription;

        public string RunPlantDescription
        {
            get => this.runPlantDescription;
            set
            {
                if (String.Equals(this.runPlantDescription, value, StringComparison.Ordinal)) return;

                this.runPlantDescription = value;
                // Used only by the FullyProcessed branch of LoadStatusDetails, in parentheses
                // after the run ID.
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                this.NotifyPropertyChanged(nameof(RunPlantDescription));
            }
        }
        #endregion RunPlantDescription

        #region CurrentTanksPlantDescription
        private string currentTanksPlantDescription;

        public string CurrentTanksPlantDescription
        {
            get => this.currentTanksPlantDescription;
            set
            {
                if (String.Equals(this.currentTanksPlantDescription, value, StringComparison.Ordinal)) return;

                this.currentTanksPlantDescription = value;
                // Used only by the PartiallyProcessed and InTank branches of LoadStatusDetails, in
                // parentheses after the tank list.
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                this.NotifyPropertyChanged(nameof(CurrentTanksPlantDescription));
            }
        }
        #endregion CurrentTanksPlantDescription

        #region CurrentTanksDescription
        private List<string> currentTanksDescription = null;

        public List<string> CurrentTanksDescription
        {
            get => this.currentTanksDescription;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Adding or
                // removing items in the current list raises nothing; only assigning a different
                // list instance re-announces LoadStatusDetails.
                if (Equals(this.currentTanksDescription, value)) return;

                this.currentTanksDescription = value;
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                this.NotifyPropertyChanged(nameof(CurrentTanksDescription));
            }
        }
        #endregion CurrentTanksDescription

        #region LoadStatus
        private LoadStatus loadStatus;

        public LoadStatus LoadStatus
        {
            get => this.loadStatus;
            set
            {
                if (this.loadStatus == value) return;

                this.loadStatus = value;
                // Changing the status switches which branch of LoadStatusDetails applies, so that
                // text is re-announced too.
                NotifyPropertyChanged(nameof(LoadStatusDetails));
                this.NotifyPropertyChanged(nameof(LoadStatus));
            }
        }

        /// <summary>
        /// Picks a format by status, using localized words from Strings. FullyProcessed shows run
        /// and plant: run 42 at plant "P1" gives the Run word, then ": 42 (P1)". PartiallyProcessed
        /// adds the tanks joined by ", " and InTank shows only the tanks. Unprocessed shows the
        /// location's Description or the Unknown word. Both tank branches need
        /// CurrentTanksDescription to be non-null, because string.Join throws ArgumentNullException
        /// on a null list. A null RunID prints as nothing.
        /// </summary>
        public string LoadStatusDetails => this.LoadStatus switch
        {
            ZENLARIX.Models.LoadStatus.FullyProcessed => $"{Strings.Run}: {RunID} ({RunPlantDescription})",
            ZENLARIX.Models.LoadStatus.PartiallyProcessed => $"{Strings.Run}: {RunID}/{Strings.Tank}: {string.Join(", ", CurrentTanksDescription)} ({CurrentTanksPlantDescription})",
            ZENLARIX.Models.LoadStatus.InTank => $"{Strings.Tank}: {string.Join(", ", CurrentTanksDescription)} ({CurrentTanksPlantDescription})",
            ZENLARIX.Models.LoadStatus.Unprocessed => LoadLocation?.Description ?? Strings.Unknown,
            _ => Strings.Unknown
        };
        #endregion LoadStatus

        #region HarvestDate
        private DateOnly? harvestDate = null;

        /// <summary>
        ///     Gets or sets the date the load was harvested.
        /// </summary>
        [JsonConverter(typeof(DateOnlyJsonConverter))]
        public DateOnly? HarvestDate
        {
            get => this.harvestDate;
            set
            {
                // Equals boxes both nullable dates, so two nulls or the same date compare equal
                // and return early.
                if (Equals(this.harvestDate, value)) return;

                this.harvestDate = value;
                NotifyPropertyChanged(nameof(HarvestDate));
            }

        }
        #endregion HarvestDate

        #region DeliveryDateTime
        /// <summary>
        /// Not nullable, so an unassigned delivery time holds default(DateTimeOffset) rather than
        /// null.
        /// </summary>
        private DateTimeOffset deliveryDateTime;

        /// <summary>
        ///     Gets or sets the date and time a load arrives at a plant.
        /// </summary>
        public DateTimeOffset DeliveryDateTime
        {
            get => this.deliveryDateTime;
            set
            {
                // As with the other timestamps, the same instant given with a different offset
                // counts as no change.
                if (this.deliveryDateTime == value) return;

                this.deliveryDateTime = value;
                NotifyPropertyChanged(nameof(DeliveryDateTime));
            }
        }
        #endregion DeliveryDateTime

        #region DirtWeight
        /// <summary>
        /// Held as whole pounds in an int, unlike the decimal weights. CleanWeightLbs converts it
        /// implicitly when it subtracts.
        /// </summary>
        private int? dirtWeight = null;

        public int? DirtWeight
        {
            get => this.dirtWeight;
            set
            {
                if (this.dirtWeight == value) return;

                this.dirtWeight = value;
                NotifyPropertyChanged(nameof(CleanWeightLbs));
                NotifyPropertyChanged(nameof(DirtWeight));
            }
        }

        /// <summary>
        /// Subtracts dirt from net and treats missing dirt as zero, so net 50000 with dirt 1200
        /// gives 48800. A null net yields null through lifted arithmetic, whatever the dirt weight.
        /// </summary>
        public decimal? CleanWeightLbs => NetWeightLbs - (DirtWeight ?? 0);
        #endregion DirtWeight

        #region BillOfLadingNumber
        private string billOfLadingNumber;

        public string BillOfLadingNumber
        {
            get => this.billOfLadingNumber;
            set
            {
                if (string.Equals(this.billOfLadingNumber, value, StringComparison.Ordinal)) return;

                this.billOfLadingNumber = value;
                NotifyPropertyChanged(nameof(BillOfLadingNumber));
            }
        }
        #endregion BillOfLadingNumber

        #region IsEndofLot
        private bool isEndofLot = false;

        public bool IsEndofLot
        {
            get => this.isEndofLot;
            set
            {
                if (this.isEndofLot == value) return;

                this.isEndofLot = value;
                NotifyPropertyChanged(nameof(IsEndofLot));
            }
        }
        #endregion IsEndofLot

        /// <summary>
        /// True for exactly the two configurations that LoadCount counts as 0.5, so Split and
        /// LoadCount always agree.
        /// </summary>
        public bool Split => this.TrailerConfigurationTypeID is
            TrailerConfigurationType.FrontTrailerSplitLoad or
            TrailerConfigurationType.RearTrailerSplitLoad;

        #region MilesToPlant
        /// <summary>
        /// The lifted == in the setter treats null to null as no change, but null to 0 as a change
        /// that notifies.
        /// </summary>
        private int? milesToPlant = null;

        public int? MilesToPlant
        {
            get => this.milesToPlant;
            set
            {
                if (this.milesToPlant == value) return;

                this.milesToPlant = value;
                NotifyPropertyChanged(nameof(MilesToPlant));
            }
        }
        #endregion MilesToPlant

        #region StockpilePickupDate
        /// <summary>
        /// Stored as a nullable DateTimeOffset, so the same instant-based equality check applies
        /// here.
        /// </summary>
        private DateTimeOffset? stockpilePickupDate = null;

        public DateTimeOffset? StockpilePickupDate
        {
            get => this.stockpilePickupDate;
            set
            {
                if (this.stockpilePickupDate == value) return;

                this.stockpilePickupDate = value;
                NotifyPropertyChanged(nameof(StockpilePickupDate));
            }
        }
        #endregion StockpilePickupDate


        /// <summary>
        /// Overrides the base member so every instance of this class reports Load.
        /// </summary>
        public override TagEntityTypes TagEntityType => TagEntityTypes.Load;
    }
}

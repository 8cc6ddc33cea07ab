using BriteLor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Read.Plants
{
    /// <summary>
    /// Exposes run figures derived from Runtimes and OutputInventories. Each setter notifies the
    /// properties computed from it, so anything newly computed from these inputs must be added to
    /// the matching setter or bound views will show stale values.
    /// </summary>
    public class RunValidation : TagModel
    {
        #region NotifyPropertyChanged

        /// <summary>
        /// A collection of validation messages for the run.
        /// </summary>
        public List<string> ValidationMessages
        {
            // Returns the list as stored. Changing its contents in place raises no notification;
            // only assigning a different list does.
            get => validationMessages;
            set
            {
                // Equals on a list compares references, so assigning the same instance after
                // editing it raises no notification.
                if (Equals(validationMessages, value)) return;
                validationMessages = value;
                NotifyPropertyChanged(nameof(ValidationMessages));
            }
        }
        private List<string> validationMessages;

        /// <summary>
        /// The status message for validating the run.
        /// </summary>
        public string StatusMessage
        {
            get => statusMessage;
            set
            {
                // Ordinal comparison means a change of case alone counts as a change and notifies.
                if (string.Equals(statusMessage, value, StringComparison.Ordinal)) return;
                statusMessage = value;
                NotifyPropertyChanged(nameof(StatusMessage));
            }
        }
        private string statusMessage;

        /// <summary>
        /// The Run ID for the validated run.
        /// </summary>
        public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                NotifyPropertyChanged(nameof(ID));
            }
        }
        private int id;

        /// <summary>
        /// The Site ID where the validated Run was completed.
        /// </summary>
        public int SiteID
        {
            get => siteID;
            set
            {
                if (siteID == value) return;
                siteID = value;
                NotifyPropertyChanged(nameof(SiteID));
            }
        }
        private int siteID;

        /// <summary>
        /// The year of the validated run was completed.
        /// </summary>
        public int CropYear
        {
            get => cropYear;
            set
            {
                if (cropYear == value) return;
                cropYear = value;
                NotifyPropertyChanged(nameof(CropYear));
            }
        }
        private int cropYear;

        /// <summary>
        /// The Plant ID where the validated run was completed.
        /// </summary>
        public int PlantID
        {
            get => plantID;
            set
            {
                if (plantID == value) return;
                plantID = value;
                NotifyPropertyChanged(nameof(PlantID));
            }
        }
        private int plantID;

        /// <summary>
        /// The grower's name for the validated run.
        /// </summary>
        public string GrowerName
        {
            get => growerName;
            set
            {
                if (string.Equals(growerName, value, StringComparison.Ordinal)) return;
                growerName = value;
                NotifyPropertyChanged(nameof(GrowerName));
            }
        }
        private string growerName;

        /// <summary>
        /// The plant description for the validated run.
        /// </summary>
        public string PlantDescription
        {
            get => plantDescription;
            set
            {
                if (string.Equals(plantDescription, value, StringComparison.Ordinal)) return;
                plantDescription = value;
                NotifyPropertyChanged(nameof(PlantDescription));
            }
        }
        private string plantDescription;

        /// <summary>
        /// The field's name for the validated run.
        /// </summary>
        public string FieldName
        {
            get => fieldName;
            set
            {
                if (string.Equals(fieldName, value, StringComparison.Ordinal)) return;
                fieldName = value;
                NotifyPropertyChanged(nameof(FieldName));
            }
        }
        private string fieldName;

        /// <summary>
        /// The farming type for the validated run.
        /// </summary>
        public FarmingType FarmingTypeID
        {
            get => farmingTypeID;
            set
            {
                if (farmingTypeID == value) return;
                farmingTypeID = value;
                // FarmingTypeDescription is computed from FarmingTypeID, so it is notified here
                // together with the ID.
                NotifyPropertyChanged(nameof(FarmingTypeDescription));
                NotifyPropertyChanged(nameof(FarmingTypeID));
            }
        }
        private FarmingType farmingTypeID;

        /// <summary>
        /// The farming type description for the validated run.
        /// </summary>
        public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

        /// <summary>
        /// The default handler for the validated run.
        /// </summary>
        public string DefaultHandlerName
        {
            get => defaultHandlerName;
            set
            {
                if (string.Equals(defaultHandlerName, value, StringComparison.Ordinal)) return;
                defaultHandlerName = value;
                NotifyPropertyChanged(nameof(DefaultHandlerName));
            }
        }
        private string defaultHandlerName;

        /// <summary>
        /// The variety description for the validated run.
        /// </summary>
        public string VarietyDescription
        {
            get => varietyDescription;
            set
            {
                if (string.Equals(varietyDescription, value, StringComparison.Ordinal)) return;
                varietyDescription = value;
                NotifyPropertyChanged(nameof(VarietyDescription));
            }
        }
        private string varietyDescription;

        /// <summary>
        /// The product type for the validated run.
        /// </summary>
        public ProductType PreferredRunProductTypeID
        {
            get => preferredRunProductTypeID;
            set
            {
                if (preferredRunProductTypeID == value) return;
                preferredRunProductTypeID = value;
                // The preferred description is read from PreferredRunProductTypeID, so it changes
                // when it changes.
                NotifyPropertyChanged(nameof(PreferredRunProductTypeDescription));
                NotifyPropertyChanged(nameof(ActualRunProductTypeDescription));
                NotifyPropertyChanged(nameof(PreferredRunProductTypeID));
            }
        }
        private ProductType preferredRunProductTypeID;

        /// <summary>
        /// The product type description for the validated run.
        /// </summary>
        public string PreferredRunProductTypeDescription => PreferredRunProductTypeID.GetEnumDescription();


        /// <summary>
        /// The product type that is actually stored in the output inventories but not
        /// necessarily what was reported as the runs product type
        /// </summary>
        public ProductType ActualRunProductTypeID => ValidOutputInventories.Any(x => x.ProductTypeID == ProductType.Inshell) ? ProductType.Inshell : ProductType.Kernel;

        /// <summary>
        /// The product type description for the validated run.
        /// </summary>
        public string ActualRunProductTypeDescription => ActualRunProductTypeID.GetEnumDescription();

        /// <summary>
        /// The Runtimes information for the run.
        /// </summary>
        public IEnumerable<Runtime> Runtimes
        {
            get => runtimes;
            set
            {
                // Runtimes drives every time-based figure below. Reassigning the same instance
                // raises nothing, so a caller that changes the items must assign a new sequence.
                if (Equals(runtimes, value)) return;
                runtimes = value;
                // StartDTS and EndDTS are notified from here, but TotalRuntime and
                // TotalRuntimeSeconds also read the clock for open runtimes. Their values grow
                // between notifications, and views only refresh when Runtimes is reassigned.
                NotifyPropertyChanged(nameof(StartDTS));
                NotifyPropertyChanged(nameof(EndDTS));
                NotifyPropertyChanged(nameof(TotalRuntimeSeconds));
                NotifyPropertyChanged(nameof(TotalRuntime));
                NotifyPropertyChanged(nameof(TotalHours));
                NotifyPropertyChanged(nameof(TotalMinutes));
                NotifyPropertyChanged(nameof(TotalRuntimeDisplay));
                NotifyPropertyChanged(nameof(TotalDowntime));
                NotifyPropertyChanged(nameof(TotalDowntimeDisplay));
                NotifyPropertyChanged(nameof(Runtimes));
            }
        }
        private IEnumerable<Runtime> runtimes;

        /// <summary>
        /// The start date and time of the run.
        /// </summary>
        public DateTimeOffset StartDTS => Runtimes.Select(f => f.StartDTS).DefaultIfEmpty().Min();

        /// <summary>
        /// The end date and time of the run, if an end date and time exists
        /// </summary>
        public DateTimeOffset? EndDTS
        {
            // The run counts as ended only when every runtime has an end time. A single open
            // runtime makes the whole run open, so this returns null.
            get
            {
                // For an empty Runtimes the Any check is false, so the Max branch runs.
                // DefaultIfEmpty then supplies a null element and the result is null.
                if (!Runtimes.Any(f => !f.EndDTS.HasValue))
                {
                    return Runtimes.Select(f => f.EndDTS).DefaultIfEmpty().Max();
                }
                return null;
            }
        }

        /// <summary>
        /// The total weight of the field
        /// </summary>
        public decimal FieldWeight
        {
            get => fieldWeight;
            set
            {
                // This notifies every figure that divides by FieldWeight, namely
                // DirtWeightPercentage and both turnouts.
                if (Equals(fieldWeight, value)) return;
                fieldWeight = value;
                // Every ratio that divides by FieldWeight checks for zero and returns 0 instead of
                // throwing DivideByZeroException.
                NotifyPropertyChanged(nameof(DirtWeightPercentage));
                NotifyPropertyChanged(nameof(ActualTurnout));
                NotifyPropertyChanged(nameof(EstimatedTurnout));
                NotifyPropertyChanged(nameof(FieldWeight));
            }
        }
        private decimal fieldWeight;

        /// <summary>
        /// The weight of the dirt recorded
        /// </summary>
        public decimal DirtWeight
        {
            get => dirtWeight;
            set
            {
                // DirtWeight feeds only DirtWeightPercentage, so that is the only figure refreshed
                // here.
                if (Equals(dirtWeight, value)) return;
                dirtWeight = value;
                NotifyPropertyChanged(nameof(DirtWeightPercentage));
                NotifyPropertyChanged(nameof(DirtWeight));
            }
        }
        private decimal dirtWeight;

        /// <summary>
        /// The weight of the dirt as a percentage of the field's weight
        /// </summary>
        public decimal DirtWeightPercentage => FieldWeight == 0 ? 0 : DirtWeight / FieldWeight;

        /// <summary>
        /// The weight of the valid kernel output inventories
        /// </summary>
        public decimal MeatWeight => ValidOutputInventories.Where(x => x.ProductTypeID == ProductType.Kernel).Sum(x => (decimal)x.NetWeightLbs);

        /// <summary>
        /// The weight of the valid inshell output inventories
        /// </summary>
        public decimal InshellWeight => ValidOutputInventories.Where(x => x.ProductTypeID == ProductType.Inshell).Sum(x => (decimal)x.NetWeightLbs);

        /// <summary>
        /// The weight of valid inshell meat inventories 
        /// </summary>
        public decimal InshellMeatWeight => ValidOutputInventories.Where(x => x.ProductTypeID == ProductType.Inshell).Sum(x => x.USDAMeatWeightLbs ?? 0);

        /// <summary>
        /// The total weight of valid meat (kernel and inshell) inventories
        /// </summary>
        public decimal TotalMeatWeight => InshellMeatWeight + MeatWeight;

        /// <summary>
        /// The estimated weight of the inshell meat. This value does not have a USDA certificate, so this estimates the weight of the meat
        /// using the average crackout percentage.
        /// </summary>
        public decimal EstimatedInshellMeatWeight => InshellMeatWeight + ValidOutputInventories.Where(x => x.ProductTypeID == ProductType.Inshell && !x.USDACertificateID.HasValue).Sum(x => x.NetWeightLbs ?? 0) * (VarietyAverageCrackoutPercentage.GetValueOrDefault() / 100M);

        /// <summary>
        /// The estimated total weight of the meat (kernel and inshell) inventories
        /// </summary>
        public decimal EstimatedMeatWeight => EstimatedInshellMeatWeight + MeatWeight;

        /// <summary>
        /// The actual turn out % based on the meat weight and the field weight
        /// </summary>
        public decimal ActualTurnout => FieldWeight == 0 ? 0 : TotalMeatWeight / FieldWeight;

        /// <summary>
        /// The estimated turn out % based on the meat weight and the field weight
        /// </summary>
        public decimal EstimatedTurnout => FieldWeight == 0 ? 0 : EstimatedMeatWeight / FieldWeight;

        /// <summary>
        /// The count of the inventories that are missing USDA certificate IDs.
        /// </summary>
        public int MissingUSDABinCount => ValidOutputInventories.Where(x => !x.USDACertificateID.HasValue).Count();

        /// <summary>
        /// The average turnout percentage of the valid inventories linked to the run variety.
        /// </summary>
        public decimal? VarietyAverageTurnoutPercentage
        {
            get => varietyAverageTurnoutPercentage;
            set
            {
                if (Equals(varietyAverageTurnoutPercentage, value)) return;
                varietyAverageTurnoutPercentage = value;
                NotifyPropertyChanged(nameof(VarietyAverageTurnoutPercentage));
            }
        }
        private decimal? varietyAverageTurnoutPercentage;

        /// <summary>
        /// The average crackout percentage of the valid inventories linked to the run variety.
        /// </summary>
        public decimal? VarietyAverageCrackoutPercentage
        {
            get => varietyAverageCrackoutPercentage;
            set
            {
                // Only the estimated figures use the crackout percentage. Actual turnout and the
                // certified weights are left alone.
                if (Equals(varietyAverageCrackoutPercentage, value)) return;
                varietyAverageCrackoutPercentage = value;
                // Each of these three depends on the crackout percentage, directly or through
                // EstimatedInshellMeatWeight, so all three are notified.
                NotifyPropertyChanged(nameof(EstimatedInshellMeatWeight));
                NotifyPropertyChanged(nameof(EstimatedMeatWeight));
                NotifyPropertyChanged(nameof(EstimatedTurnout));
                NotifyPropertyChanged(nameof(VarietyAverageCrackoutPercentage));
            }
        }
        private decimal? varietyAverageCrackoutPercentage;

        /// <summary>
        /// The output inventories for the run.
        /// </summary>
        public IEnumerable<InventoryInfoForValidation> OutputInventories
        {
            get => outputInventories;
            set
            {
                // OutputInventories feeds every weight, count and product-type figure. Each of
                // those is notified here, and anything newly computed from inventories must be
                // added to this list.
                if (Equals(outputInventories, value)) return;
                outputInventories = value;
                // ValidOutputInventories is lazy LINQ over this sequence. It re-runs the filter on
                // each read, so every figure here re-enumerates the source when the view reads it.
                NotifyPropertyChanged(nameof(ValidOutputInventories));
                NotifyPropertyChanged(nameof(ActualRunProductTypeID));
                NotifyPropertyChanged(nameof(ActualRunProductTypeDescription));
                NotifyPropertyChanged(nameof(MeatWeight));
                NotifyPropertyChanged(nameof(TotalMeatWeight));
                NotifyPropertyChanged(nameof(ActualTurnout));
                NotifyPropertyChanged(nameof(EstimatedMeatWeight));
                NotifyPropertyChanged(nameof(EstimatedTurnout));
                NotifyPropertyChanged(nameof(InshellWeight));
                NotifyPropertyChanged(nameof(InshellMeatWeight));
                NotifyPropertyChanged(nameof(EstimatedInshellMeatWeight));
                NotifyPropertyChanged(nameof(MissingUSDABinCount));
                NotifyPropertyChanged(nameof(ValidBinsCount));
                NotifyPropertyChanged(nameof(ManualBinsCount));
                NotifyPropertyChanged(nameof(BinsPendingCount));
                NotifyPropertyChanged(nameof(OutputInventories));
            }
        }
        private IEnumerable<InventoryInfoForValidation> outputInventories;

        /// <summary>
        /// The output inventories for the run that are valid based on weight rules and whether the inventory has been marked for correction.
        /// </summary>
        public IEnumerable<InventoryInfoForValidation> ValidOutputInventories => OutputInventories.Where(x => !x.MarkedForCorrection && x.NetWeightLbs.HasValue && x.IsFinished);

        /// <summary>
        /// The count of all loads that are in the run.
        /// </summary>
        public int LoadsInRunCount
        {
            get => loadsInRunCount;
            set
            {
                // MatchingLoadsCount is the sum of the three load counts, so each of their setters
                // notifies it.
                if (loadsInRunCount == value) return;
                loadsInRunCount = value;
                NotifyPropertyChanged(nameof(MatchingLoadsCount));
                NotifyPropertyChanged(nameof(LoadsInRunCount));
            }
        }
        private int loadsInRunCount;

        /// <summary>
        /// The count of all the loads that are in other runs.
        /// </summary>
        public int LoadsInOtherRunsCount
        {
            get => loadsInOtherRunsCount;
            set
            {
                // This is one of the three counts summed into MatchingLoadsCount, so that total is
                // refreshed here as well.
                if (loadsInOtherRunsCount == value) return;
                loadsInOtherRunsCount = value;
                NotifyPropertyChanged(nameof(MatchingLoadsCount));
                NotifyPropertyChanged(nameof(LoadsInOtherRunsCount));
            }
        }
        private int loadsInOtherRunsCount;

        /// <summary>
        /// The count of loads that are not in a run.
        /// </summary>
        public int UnassignedLoadsCount
        {
            get => unassignedLoadsCount;
            set
            {
                // This is the third count summed into MatchingLoadsCount, so the total is
                // refreshed here too.
                if (unassignedLoadsCount == value) return;
                unassignedLoadsCount = value;
                NotifyPropertyChanged(nameof(MatchingLoadsCount));
                NotifyPropertyChanged(nameof(UnassignedLoadsCount));
            }
        }
        private int unassignedLoadsCount;

        /// <summary>
        /// The count of loads matching a run.
        /// </summary>
        public int MatchingLoadsCount => LoadsInRunCount + LoadsInOtherRunsCount + UnassignedLoadsCount;

        /// <summary>
        /// The count of the inventories that are valid based on weight rules and whether the inventory has been marked for correction.
        /// </summary>
        public int ValidBinsCount => ValidOutputInventories.Count();

        /// <summary>
        /// The count of the inventories that were manually created.
        /// </summary>
        public int ManualBinsCount => ValidOutputInventories.Count(x => x.ManualEntry);

        /// <summary>
        /// The count of the inventories that are invalid based on weight rules and whether the inventory has been marked for correction.
        /// </summary>
        public int BinsPendingCount => OutputInventories.Count(x => x.MarkedForCorrection || !x.NetWeightLbs.HasValue);

        /// <summary>
        /// The total hours the run was running based on the time stamp variables.
        /// </summary>
        public int TotalHours => (int)Math.Floor(TotalRuntime.TotalHours);

        /// <summary>
        /// The total minutes the run was running based on the time stamp variables.
        /// </summary>
        public int TotalMinutes => TotalRuntime.Minutes;

        /// <summary>
        /// The total run seconds the run was running based on the time stamp variables.
        /// </summary>
        public int? TotalRuntimeSeconds => Runtimes.Select(f => (int)((f.EndDTS ?? DateTimeOffset.Now) - f.StartDTS).TotalSeconds).DefaultIfEmpty(0).Sum();

        /// <summary>
        /// The total run time the run was running based on the time stamp variables.
        /// </summary>
        public TimeSpan TotalRuntime => TimeSpan.FromSeconds(Runtimes.Sum(f => ((f.EndDTS ?? DateTimeOffset.Now) - f.StartDTS).TotalSeconds));

        /// <summary>
        /// The total run time as a formatted string the run was running based on the time stamp variables.
        /// </summary>
        public string TotalRuntimeDisplay => $"{(int)Math.Floor(TotalRuntime.TotalHours):00}:{TotalMinutes:00}";

        /// <summary>
        /// The total downtime based on the time stamp variables.
        /// </summary>
        public TimeSpan TotalDowntime => TimeSpan.FromSeconds(Runtimes.Sum(f => f.Downtime.TotalSeconds));

        /// <summary>
        /// The total downtime as a formatted string based on the time stamp variables.
        /// </summary>
        public string TotalDowntimeDisplay => $"{(int)Math.Floor(TotalDowntime.TotalHours):00}:{TotalDowntime.Minutes:00}";

        /// <summary>
        /// The bins that are considered to be possible high weight creation
        /// </summary>
        public List<int> PossibleExcessiveCreation
        {
            get => possibleExcessiveCreation;
            set
            {
                // The list is compared by reference, so editing it in place leaves
                // PossibleExcessiveCreationBinCount stale.
                if (Equals(possibleExcessiveCreation, value)) return;
                possibleExcessiveCreation = value;
                NotifyPropertyChanged(nameof(PossibleExcessiveCreationBinCount));
                NotifyPropertyChanged(nameof(PossibleExcessiveCreation));
            }
        }
        private List<int> possibleExcessiveCreation;

        /// <summary>
        /// The count of bins that are considered to be possible high weight creation
        /// </summary>
        public int PossibleExcessiveCreationBinCount => PossibleExcessiveCreation.Count();

        /// <summary>
        /// The bins that are possible duplicates due to matching weights
        /// </summary>
        public List<int> DuplicateBinWeights
        {
            get => duplicateBinWeights;
            set
            {
                // Same rule as above: only assigning a new list refreshes
                // DuplicateBinWeightsBinCount.
                if (Equals(duplicateBinWeights, value)) return;
                duplicateBinWeights = value;
                NotifyPropertyChanged(nameof(DuplicateBinWeightsBinCount));
                NotifyPropertyChanged(nameof(DuplicateBinWeights));
            }
        }
        private List<int> duplicateBinWeights;

        /// <summary>
        /// The count of bins that are possible duplicates due to matching weights
        /// </summary>
        public int DuplicateBinWeightsBinCount => DuplicateBinWeights.Count();

        /// <summary>
        /// The reason the record cannot be edited, if any.
        /// </summary>
        public string EditRestrictionReason
        {
            get => editRestrictionReason;
            set
            {
                // Null and empty both mean the record is editable, as CanEdit coalesces null to
                // empty. Going from null to empty still notifies, because the two differ under
                // ordinal comparison.
                if (string.Equals(editRestrictionReason, value, StringComparison.Ordinal)) return;
                editRestrictionReason = value;
                // CanEdit is computed from EditRestrictionReason, so it must be notified here.
                NotifyPropertyChanged(nameof(CanEdit));
                NotifyPropertyChanged(nameof(EditRestrictionReason));
            }
        }
        private string editRestrictionReason;

        /// <summary>
        /// A boolean value indicating whether the record can be edited.
        /// </summary>
        public bool CanEdit => (EditRestrictionReason ?? string.Empty) == string.Empty;

        /// <summary>
        /// Validated run information.
        /// </summary>
        public ValidatedRunInfo ValidatedRunInfo
        {
            get => validatedRunInfo;
            set
            {
                // ValidatedRunInfo does not override Equals, so this is a
                // reference comparison. Changing its properties in place does not notify.
                if (Equals(validatedRunInfo, value)) return;
                validatedRunInfo = value;
                NotifyPropertyChanged(nameof(ValidatedRunInfo));
            }
        }
        private ValidatedRunInfo validatedRunInfo;

        /// <summary>
        /// Tag model entity type.
        /// </summary>
        public override TagEntityTypes TagEntityType => TagEntityTypes.Run;

        #endregion
    }

    /// <summary>
    /// Validated run information.
    /// </summary>
    public class ValidatedRunInfo
    {
        /// <summary>
        /// The ID associated with the validation.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The UserID associated with the validation.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// The user associated with the validation.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// The date/time the run was validated.
        /// </summary>
        public DateTimeOffset DTS { get; set; }
    }

    /// <summary>
    /// Inventory information used for displaying information in the run validation area.
    /// </summary>
    public class InventoryInfoForValidation
    {
        /// <summary>
        /// The inventory ID.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The inventory display ID.
        /// </summary>
        public string DisplayID { get; set; }

        /// <summary>
        /// The date/time the inventory was created.
        /// </summary>
        public DateTimeOffset DTS { get; set; }

        /// <summary>
        /// The gross-weight of the inventory recorded in lbs
        /// </summary>
        public decimal? GrossWeightLbs { get; set; }

        /// <summary>
        /// The plant output ID associated with the inventory.
        /// </summary>
        public int? PlantOutputID { get; set; }
        
        /// <summary>
        /// The tar-weight of the inventory recorded in lbs
        /// </summary>
        public decimal? TareWeightLbs { get; set; }
        
        /// <summary>
        /// The net-weight of the inventory recorded in lbs
        /// </summary>
        public decimal? NetWeightLbs { get; set; }
        
        /// <summary>
        /// The USDA Certificate ID associated with the inventory.
        /// </summary>
        public int? USDACertificateID { get; set; }
        
        /// <summary>
        /// The weight of the meat of the inventory recorded by the USDA
        /// </summary>
        public decimal? USDAMeatWeightLbs { get; set; }
        
        /// <summary>
        /// A boolean value indicating whether the inventory has been marked for correction.
        /// </summary>
        public bool MarkedForCorrection { get; set; }
        
        /// <summary>
        /// A boolean value indicating whether the inventory has been manually entered.
        /// </summary>
        public bool ManualEntry { get; set; }
        
        /// <summary>
        /// A boolean value indicating whether the inventory is finished.
        /// </summary>
        public bool IsFinished { get; set; }
        
        /// <summary>
        /// The farming type ID associated with the inventory.
        /// </summary>
        public FarmingType? FarmingTypeID { get; set; }
        
        /// <summary>
        /// The farming type description associated with the inventory.
        /// </summary>
        public string FarmingTypeDescription => FarmingTypeID.GetEnumDescription();

        /// <summary>
        /// The product type ID associated with the inventory.
        /// </summary>
        public ProductType? ProductTypeID { get; set; }
        
        /// <summary>
        /// The product type description associated with the inventory.
        /// </summary>
        public string ProductTypeDescription => ProductTypeID.GetEnumDescription();
    }

    /// <summary>
    /// Load information used for displaying information in the run validation area.
    /// </summary>
    public class LoadInfoForValidation
    {
        /// <summary>
        /// The run ID associated with the Load.
        /// </summary>
        public int? RunID { get; set; }

        /// <summary>
        /// The net-weight of the load recorded in lbs
        /// </summary>
        public decimal? NetWeightLbs { get; set; }
    }
}

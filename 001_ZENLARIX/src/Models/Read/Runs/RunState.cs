/*
 * Holds one run's loads, tank assignments, contract links, scale data, bin and bulk inventories
 * and hash entries, and derives from them the filtered inventory sets, counts, weights, turnout
 * percentages and handler shares, recomputed on each read. The inventory selectors are layered:
 * valid or invalid first, then original or further-processed and finished or intermediate. The
 * weight and turnout properties sum over those layers, so a change to one filter flows into every
 * property built on it. ApplyPartialStatePatch builds a new state by merging a PartialRunState
 * into an existing one through ApplyPartialChange, matching items by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Handlers;
using ZENLARIX.Models.Read.Hash;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.Loads;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Read.Scales;
using ZENLARIX.Utilities;

namespace ZENLARIX.Models.Read.Runs
{
    /// <summary>
    /// Most selectors are lazy queries over the lists below, so Loads, OutputInventories and
    /// BulkInventories must be non-null before a derived property is read. Selectors ending in
    /// ToList take a fresh snapshot each time they are read.
    /// </summary>
    public class RunState
    {
        public RunDetail Run { get; set; }
        public List<Load> Loads { get; set; }
        public List<Load> MatchingLoadsNotInRun { get; set; }
        public List<TankAssignment> TankAssignments { get; set; }
        public List<RunContractLink> RunContractLinks { get; set; }
        public List<OutputScaleData> ScaleData { get; set; }
        public List<RunRestructure> RunRestructures { get; set; }
        public List<Inventory> OutputInventories { get; set; }
        public List<HashEntry> HashEntries { get; set; }


        // Inventory Selectors
        public IEnumerable<Inventory> ValidBinInventories => OutputInventories.Where(x => !x.MarkedForCorrection && x.NetWeightLbs.HasValue);
        /// <summary>
        /// An inventory is valid when it is not marked for correction and has a net weight.
        /// Original inventories have no FromInventoryProcessID, while those from further processing
        /// have one.
        /// </summary>
        public IEnumerable<Inventory> ValidOriginalBinInventories => ValidBinInventories.Where(x => !x.FromInventoryProcessID.HasValue);
        public IEnumerable<Inventory> ValidFurtherProcessingBinInventories => ValidBinInventories.Where(x => x.FromInventoryProcessID.HasValue);

        /// <summary>
        /// Finished and intermediate split the same valid set by IsFinished, whether the inventory
        /// is original or further-processed, so one item can appear in both an original selector
        /// and a finished selector.
        /// </summary>
        public IEnumerable<Inventory> ValidFinishedBinInventories => ValidBinInventories.Where(x => x.IsFinished);
        public IEnumerable<Inventory> ValidIntermediateBinInventories => ValidBinInventories.Where(x => !x.IsFinished);

        /// <summary>
        /// Exact complement of ValidBinInventories. An original inventory that is both marked and
        /// unweighted appears in both the correction list and the pending list below.
        /// </summary>
        public IEnumerable<Inventory> InvalidBinInventories => OutputInventories.Where(x => x.MarkedForCorrection || !x.NetWeightLbs.HasValue);
        public IEnumerable<Inventory> InvalidOriginalBinInventories => InvalidBinInventories.Where(x => !x.FromInventoryProcessID.HasValue);
        // Deregistered inventories
        public IEnumerable<Inventory> OriginalBinInventoriesForCorrection => InvalidOriginalBinInventories.Where(x => x.MarkedForCorrection).ToList();
        // Pending original inventories
        public IEnumerable<Inventory> OriginalPendingBinInventories => InvalidOriginalBinInventories.Where(x => !x.NetWeightLbs.HasValue).ToList();


        /// <summary>
        /// Bulk inventories are filtered by the same rules as bin inventories. They are unioned
        /// into Inventory sequences below, so a BulkInventory is usable as an Inventory.
        /// </summary>
        public List<BulkInventory> BulkInventories { get; set; }
        public IEnumerable<BulkInventory> ValidBulkInventories => BulkInventories.Where(x => !x.MarkedForCorrection && x.NetWeightLbs != null);
        public IEnumerable<BulkInventory> ValidOriginalBulkInventories => ValidBulkInventories.Where(x => x.FromInventoryProcessID == null);
        public IEnumerable<BulkInventory> ValidFurtherProcessingBulkInventories => ValidBulkInventories.Where(x => x.FromInventoryProcessID != null);
        public IEnumerable<BulkInventory> ValidFinishedBulkInventories => ValidBulkInventories.Where(x => x.IsFinished);
        public IEnumerable<BulkInventory> ValidIntermediateBulkInventories => ValidBulkInventories.Where(x => !x.IsFinished);


        public IEnumerable<BulkInventory> InvalidBulkInventories => BulkInventories.Where(x => x.MarkedForCorrection || !x.NetWeightLbs.HasValue);
        public IEnumerable<BulkInventory> InvalidOriginalBulkInventories => InvalidBulkInventories.Where(x => !x.FromInventoryProcessID.HasValue);
        // Deregistered inventories
        public IEnumerable<BulkInventory> OriginalBulkInventoriesForCorrection => InvalidOriginalBulkInventories.Where(x => x.MarkedForCorrection).ToList();
        // Pending original inventories
        public IEnumerable<BulkInventory> OriginalPendingBulkInventories => InvalidOriginalBulkInventories.Where(x => !x.NetWeightLbs.HasValue).ToList();
        /// <summary>
        /// The two halves cannot overlap, because one set has a net weight and the other has none;
        /// Union also drops duplicates under the element type's equality.
        /// </summary>
        public IEnumerable<BulkInventory> ValidOriginalAndPendingOriginalBulkInventories => ValidOriginalBulkInventories.Union(OriginalPendingBulkInventories);

        /// <summary>
        /// Unlike the original pending list, this includes unweighted bulk inventories from further
        /// processing and does not check IsFinished, so the union below mixes weighed finished
        /// items with any unweighted ones.
        /// </summary>
        public IEnumerable<BulkInventory> PendingBulkInventories => InvalidBulkInventories.Where(x => !x.NetWeightLbs.HasValue).ToList();
        public IEnumerable<BulkInventory> ValidFinishedAndPendingBulkInventories => ValidFinishedBulkInventories.Union(PendingBulkInventories);

        /// <summary>
        /// These merge bin and bulk sets into one Inventory sequence, which the kernel, turnout and
        /// handler calculations read.
        /// </summary>
        public IEnumerable<Inventory> ValidOriginalCombinedInventories => ValidOriginalBinInventories.Union(ValidOriginalBulkInventories);
        public IEnumerable<Inventory> ValidFinishedCombinedInventories => ValidFinishedBinInventories.Union(ValidFinishedBulkInventories);
        public IEnumerable<Inventory> ValidIntermediateCombinedInventories => ValidIntermediateBinInventories.Union(ValidIntermediateBulkInventories);

        /// <summary>
        /// Returns the newest valid original inventory by DTS, or null when there is none;
        /// further-processed and unweighted inventories are ignored.
        /// </summary>
        public Inventory LastInventoryCreated => ValidOriginalCombinedInventories.OrderByDescending(x => x.DTS).FirstOrDefault();
        /// <summary>
        /// The open bulk inventory is the pending original one whose loading has not ended.
        /// SingleOrDefault returns null when none is open and throws InvalidOperationException if
        /// more than one is, so at most one may be open at a time.
        /// </summary>
        public BulkInventory CurrentBulkInventory => OriginalPendingBulkInventories.SingleOrDefault(x => x.BulkInventoryInformation.LoadingEndDTS == null);


        // Weight Calculations
        public decimal? TotalFieldWeightLbs => Loads.Where(x => x.NetWeightLbs != null).Sum(x => x.NetWeightLbs);
        /// <summary>
        /// Only loads with a net weight count, as in TotalFieldWeightLbs, and a missing dirt weight
        /// counts as 0. Sum yields 0, not null, when no loads qualify.
        /// </summary>
        public decimal? TotalDirtWeightLbs => Loads.Where(x => x.NetWeightLbs != null).Sum(x => x.DirtWeight.GetValueOrDefault());

        // ORIGINAL INVENTORIES
        // Weight
        public int ValidOriginalBinInventoryCount => ValidOriginalBinInventories.Count();
        public int ValidOriginalBulkInventoryCount => ValidOriginalBulkInventories.Count();
        public int ValidOriginalCombinedInventoryCount => ValidOriginalBinInventoryCount + ValidOriginalBulkInventoryCount;
        public decimal? ValidOriginalBinInventoryWeightLbs => ValidOriginalBinInventories.Sum(x => x.NetWeightLbs);
        public decimal? ValidOriginalBulkInventoryWeightLbs => ValidOriginalBulkInventories.Sum(x => x.NetWeightLbs);
        /// <summary>
        /// Both sums skip null weights and give 0 on an empty set, so the combined weight is 0
        /// rather than null when nothing is valid.
        /// </summary>
        public decimal? ValidOriginalCombinedInventoryWeightLbs => ValidOriginalBinInventoryWeightLbs + ValidOriginalBulkInventoryWeightLbs;

        // Kernel By Type
        public decimal? ValidOriginalCombinedInventoryKernelWeightLbs
            => ValidOriginalCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Kernel).Sum(x => x.NetWeightLbs);

        /// <summary>
        /// As in the kernel sum above, a missing ProductTypeID is compared as its default value, so
        /// it is counted only if that default equals the constant.
        /// </summary>
        public decimal? ValidOriginalCombinedInventoryInshellWeightLbs
            => ValidOriginalCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Inshell).Sum(x => x.NetWeightLbs);

        /// <summary>
        /// For inshell inventories the kernel content comes from USDAMeatWeightLbs rather than the
        /// net weight.
        /// </summary>
        public decimal? ValidOriginalCombinedInventoryInshellKernelWeightLbs
            => ValidOriginalCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Inshell).Sum(x => x.USDAMeatWeightLbs);

        /// <summary>
        /// The kernel-equivalent weight is the kernel net weight plus the inshell meat weight.
        /// Example: 3,000 lbs of kernel and inshell holding 1,200 lbs of meat give 4,200.
        /// </summary>
        public decimal? ValidOriginalCombinedInventoryTotalKernelWeightLbs =>
            ValidOriginalCombinedInventoryKernelWeightLbs.HasValue && ValidOriginalCombinedInventoryInshellKernelWeightLbs.HasValue
            ? ValidOriginalCombinedInventoryKernelWeightLbs + ValidOriginalCombinedInventoryInshellKernelWeightLbs
            : null;

        // Turnout Percentage of Original Inventories
        public decimal? ValidOriginalTurnoutPercentage
            => TotalFieldWeightLbs == 0
            ? 0
            : ((ValidOriginalCombinedInventoryTotalKernelWeightLbs / TotalFieldWeightLbs.Value) * 100);
        /// <summary>
        /// Run must be set before this is read, because the status compares against
        /// Run.VarietyAverageTurnoutPercentage. The turnout above is kernel-equivalent weight over
        /// field weight times 100, or 0 with no field weight: 4,200 of 10,000 lbs gives 42.
        /// </summary>
        public PercentagePrecisionColorStatus ValidOriginalTurnoutTurnoutColor
            => ColorStatus.GetPercentagePrecisionColorStatus(
                    ValidOriginalTurnoutPercentage,
                    Run.VarietyAverageTurnoutPercentage);


        // FINAL INVENTORIES
        // Weight
        public int ValidFinishedBinInventoryCount => ValidFinishedBinInventories.Count();
        /// <summary>
        /// Finished selectors take IsFinished inventories from both original and further-processed
        /// output, so these totals can differ from the original ones above.
        /// </summary>
        public int ValidFinishedBulkInventoryCount => ValidFinishedBulkInventories.Count();
        public int ValidFinishedCombinedInventoryCount => ValidFinishedBinInventoryCount + ValidFinishedBulkInventoryCount;
        public decimal? ValidFinishedBinInventoryWeightLbs => ValidFinishedBinInventories.Sum(x => x.NetWeightLbs);
        public decimal? ValidFinishedBulkInventoryWeightLbs => ValidFinishedBulkInventories.Sum(x => x.NetWeightLbs);
        public decimal? ValidFinishedCombinedInventoryWeightLbs => ValidFinishedBinInventoryWeightLbs + ValidFinishedBulkInventoryWeightLbs;

        // Kernel By Type
        public decimal? ValidFinishedCombinedInventoryKernelWeightLbs
            => ValidFinishedCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Kernel).Sum(x => x.NetWeightLbs);

        public decimal? ValidFinishedCombinedInventoryInshellWeightLbs
            => ValidFinishedCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Inshell).Sum(x => x.NetWeightLbs);

        public decimal? ValidFinishedCombinedInventoryInshellKernelWeightLbs
            => ValidFinishedCombinedInventories.Where(x => x.ProductTypeID.GetValueOrDefault() == ProductType.Inshell).Sum(x => x.USDAMeatWeightLbs);

        /// <summary>
        /// Applies the same kernel-equivalent rule as the original total, here to finished
        /// inventories.
        /// </summary>
        public decimal? ValidFinishedCombinedInventoryTotalKernelWeightLbs =>
            (ValidFinishedCombinedInventoryKernelWeightLbs != null && ValidFinishedCombinedInventoryInshellKernelWeightLbs != null)
            ? ValidFinishedCombinedInventoryKernelWeightLbs + ValidFinishedCombinedInventoryInshellKernelWeightLbs
            : null;

        // Turnout Percentage of Finished Inventories
        public decimal? ValidFinishedTurnoutPercentage
            => TotalFieldWeightLbs == 0
            ? 0
            : ((ValidFinishedCombinedInventoryTotalKernelWeightLbs / TotalFieldWeightLbs) * 100);
        /// <summary>
        /// Finished turnout shares its field-weight base with original turnout, so the two
        /// percentages differ only in which inventories are summed.
        /// </summary>
        public PercentagePrecisionColorStatus ValidFinishedTurnoutTurnoutColor
            => ColorStatus.GetPercentagePrecisionColorStatus(
                    ValidFinishedTurnoutPercentage,
                    Run.VarietyAverageTurnoutPercentage);


        // Additional checks
        public bool HasGoneThroughFurtherProcessing => Enumerable.Union(OutputInventories, BulkInventories).Any(x => x.ToInventoryProcessID != null);
        /// <summary>
        /// The check above looks at every bin and bulk inventory, valid or not, for a
        /// ToInventoryProcessID. The checks here only ask whether the named selectors are
        /// non-empty.
        /// </summary>
        public bool HasOriginalAndPendingOriginalBulkInventory => ValidOriginalAndPendingOriginalBulkInventories.Any();
        public bool HasValidOriginalBinInventory => ValidOriginalBinInventoryCount > 0;
        public bool HasValidFinishedBinInventory => ValidFinishedBinInventoryCount > 0;
        public bool HasValidFinishedAndPendingBulkInventory => ValidFinishedAndPendingBulkInventories.Any();



        // Obsoleted Variables
        [Obsolete]
        public int BinCount => ValidOriginalBinInventoryCount;
        /// <summary>
        /// BinCount is the original bin count, but TotalBinWeightLbs and CurrentTurnoutPercentage
        /// refer to finished combined inventories, bulk included.
        /// </summary>
        [Obsolete]
        public decimal? TotalBinWeightLbs => ValidFinishedCombinedInventoryWeightLbs;
        [Obsolete]
        public decimal? CurrentTurnoutPercentage => ValidFinishedTurnoutPercentage;
        /// <summary>
        /// This is not marked obsolete, but it reads CurrentTurnoutPercentage, so it gives the same
        /// status as ValidFinishedTurnoutTurnoutColor.
        /// </summary>
        public PercentagePrecisionColorStatus TurnoutColor
            => ColorStatus.GetPercentagePrecisionColorStatus(
                    CurrentTurnoutPercentage,
                    Run.VarietyAverageTurnoutPercentage);


        /// <summary>
        /// The result is rebuilt and materialized on each read, and a null HandlerName forms its
        /// own group.
        /// </summary>
        public IEnumerable<RunHandler> RunHandlers
        {
            get
            {
                // Groups original inventories by handler, and each share is a fraction (not x100)
                // of the original combined weight. Example: 2,000 of 8,000 lbs gives 0.25. The
                // share uses the unrounded sum. If there is no original weight, each share is 0.
                var originalWeightLbs = ValidOriginalCombinedInventoryWeightLbs.GetValueOrDefault();
                // Committed pounds use Math.Round's default round-half-to-even rule, so 1,250.5
                // becomes 1,250.
                return ValidOriginalCombinedInventories
                    .GroupBy(x => x.HandlerName)
                    .Select(x => new RunHandler
                    {
                        HandlerName = x.Key,
                        InventoryLbsCommitted = Math.Round(x.Sum(n => n.NetWeightLbs.GetValueOrDefault())),
                        InventoryLbsCommittedPercentage = originalWeightLbs == 0 ? 0 : x.Sum(n => n.NetWeightLbs.GetValueOrDefault()) / originalWeightLbs
                    })
                    .ToList();
            }
        }


        /// <summary>
        /// A null collection in the patch keeps the original one, and a null Run keeps the original
        /// Run. Each list is rebuilt, so the original state is left untouched. Run restructures and
        /// hash entries are not part of a patch and are carried over.
        /// </summary>
        public static RunState ApplyPartialStatePatch(RunState original, PartialRunState partialState)
        {
            // One flag governs every collection in the patch, but a collection is cleared only
            // when the patch supplies a list for it.
            var shouldClearCollection = partialState.ShouldClearCollection;

            // The original's lists must be non-null, because ApplyPartialChange copies each one.
            // RunRestructures and HashEntries are the same list instances as in the original, so
            // changing them changes both states.
            return new RunState
            {
                Run = partialState.Run ?? original.Run,
                Loads = ApplyPartialChange(original.Loads, partialState.Loads, shouldClearCollection, (a, b) => a.ID == b.ID),
                MatchingLoadsNotInRun = ApplyPartialChange(original.MatchingLoadsNotInRun, partialState.MatchingLoadsNotInRun, shouldClearCollection, (a, b) => a.ID == b.ID),
                TankAssignments = ApplyPartialChange(original.TankAssignments, partialState.TankAssignments, shouldClearCollection, (a, b) => a.ID == b.ID),
                RunContractLinks = ApplyPartialChange(original.RunContractLinks, partialState.RunContractLinks, shouldClearCollection, (a, b) => a.ID == b.ID),
                OutputInventories = ApplyPartialChange(original.OutputInventories, partialState.OutputInventories, shouldClearCollection, (a, b) => a.ID == b.ID),
                BulkInventories = ApplyPartialChange(original.BulkInventories, partialState.BulkInventories, shouldClearCollection, (a, b) => a.ID == b.ID),
                ScaleData = ApplyPartialChange(original.ScaleData, partialState.ScaleData, shouldClearCollection, (a, b) => a.ID == b.ID),
                RunRestructures = original.RunRestructures,
                HashEntries = original.HashEntries,
            };
        }
        /// <summary>
        /// Upserts changes into a copy of collection, matching by comparator: a matched item is
        /// removed and its replacement appended, so updated items move to the back. Example: [A, B,
        /// C] with a new B gives [A, C, B]; with clearCollection set, the result holds only the
        /// changes.
        /// </summary>
        static List<T> ApplyPartialChange<T>(List<T> collection, List<T> changes, bool clearCollection, Func<T, T, bool> comparator)
        {
            var returnCollection = new List<T>(collection);
            // A null changes list returns the copy unchanged, even when clearCollection is set.
            if (changes != null)
            {
                if (clearCollection)
                {
                    returnCollection.Clear();
                }
                foreach (var item in changes)
                {
                    // Only the first match is replaced, so if the collection holds two items with
                    // one ID, the other stays. Duplicates within changes collapse to the last one.
                    var existingItem = returnCollection.FirstOrDefault(f => comparator(f, item));
                    if (existingItem != null)
                    {
                        returnCollection.Remove(existingItem);
                    }
                    returnCollection.Add(item);
                }
            }
            return returnCollection;
        }
    }
}

/*
 * Rolls per-plant production figures up into one facility-wide daily summary. Plant totals are
 * summed from PlantSummaries each time they are read. Receiving and stockpile figures are set
 * directly on the facility object. PlantSummaries must be assigned before any rolled-up total is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport
{
    /// <summary>
    /// One plant's figures for the day. A null value means no figure was supplied for that measure,
    /// which is different from zero.
    /// </summary>
    public class DailyFacilityPlantSummary
    {
        public int PlantID { get; set; }

        public string PlantDescription { get; set; }

        public decimal? LoadsPrecleanedCount { get; set; }

        public decimal? LoadsPrecleanedWeightLbs { get; set; }

        public int? InventoriesProducedCount { get; set; }

        public decimal? InventoriesProducedWeightLbs { get; set; }

        public int? KernelInventoriesProducedCount { get; set; }

        public decimal? KernelInventoriesProducedWeightLbs { get; set; }

        public int? InshellInventoriesProducedCount { get; set; }

        public decimal? InshellInventoriesProducedWeightLbs { get; set; }
    }

    public class DailyFacilitySummary
    {
        /// <summary>
        /// Source for every computed total below. An empty sequence makes each of those totals
        /// null.
        /// </summary>
        public IEnumerable<DailyFacilityPlantSummary> PlantSummaries { get; set; }

        public DateTimeOffset CurrentDate { get; set; }

        /// <summary>
        /// Returns null only when every plant has null for this measure. Otherwise nulls are
        /// skipped in the sum, so plants with 3, null and 2 give 5.
        /// </summary>
        public decimal? LoadsPrecleanedCount => PlantSummaries.All(x => x.LoadsPrecleanedCount == null) ? null : PlantSummaries.Sum(x => x.LoadsPrecleanedCount);

        public decimal? LoadsPrecleanedWeightLbs => PlantSummaries.All(x => x.LoadsPrecleanedWeightLbs == null) ? null : PlantSummaries.Sum(x => x.LoadsPrecleanedWeightLbs);

        /// <summary>
        /// Set directly rather than summed from the plants.
        /// </summary>
        public decimal? LoadsReceivedCount { get; set; }

        public decimal? LoadsReceivedWeightLbs { get; set; }

        /// <summary>
        /// Same null rule as LoadsPrecleanedCount: null only when all plants are null, otherwise
        /// the non-null counts are added.
        /// </summary>
        public int? InventoriesProducedCount => PlantSummaries.All(x => x.InventoriesProducedCount == null) ? null : PlantSummaries.Sum(x => x.InventoriesProducedCount);

        public decimal? InventoriesProducedWeightLbs => PlantSummaries.All(x => x.InventoriesProducedWeightLbs == null) ? null : PlantSummaries.Sum(x => x.InventoriesProducedWeightLbs);

        public int? KernelInventoriesProducedCount => PlantSummaries.All(x => x.KernelInventoriesProducedCount == null) ? null : PlantSummaries.Sum(x => x.KernelInventoriesProducedCount);

        public decimal? KernelInventoriesProducedWeightLbs => PlantSummaries.All(x => x.KernelInventoriesProducedWeightLbs == null) ? null : PlantSummaries.Sum(x => x.KernelInventoriesProducedWeightLbs);

        public int? InshellInventoriesProducedCount => PlantSummaries.All(x => x.InshellInventoriesProducedCount == null) ? null : PlantSummaries.Sum(x => x.InshellInventoriesProducedCount);

        public decimal? InshellInventoriesProducedWeightLbs => PlantSummaries.All(x => x.InshellInventoriesProducedWeightLbs == null) ? null : PlantSummaries.Sum(x => x.InshellInventoriesProducedWeightLbs);

        /// <summary>
        /// The four stockpile figures are also set directly, not derived from PlantSummaries.
        /// </summary>
        public decimal? LoadsPlacedIntoStockpileCount { get; set; }

        public decimal? LoadsPlacedIntoStockpileWeightLbs { get; set; }

        public decimal? LoadsRemovedFromStockpileCount { get; set; }

        public decimal? LoadsRemovedFromStockpileWeightLbs { get; set; }
    }
}

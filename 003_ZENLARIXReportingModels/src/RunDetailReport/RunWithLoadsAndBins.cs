/*
 * One processing run with its loads and inventory bins, recomputed on each read. Loads give field,
 * dirt and clean weights, and inventory gives two families of turnout over those same load
 * weights. Finished bins feed the Turnout pair, while original bins, those with no
 * FromInventoryProcessID, feed the Production pair.
 */
namespace ZENLARIX.Reporting.Models.RunDetailReport
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class RunWithLoadsAndBins
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public int PlantID { get; set; }
        public string PlantDescription { get; set; }
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public int PreferredRunProductTypeID { get; set; }
        public string PreferredRunProductTypeDescription { get; set; }
        public int FarmingTypeID { get; set; }
        public string FarmingTypeDescription { get; set; }
        public IEnumerable<Load> Loads { get; set; }
        public IEnumerable<Inventory> Inventories { get; set; }
        /// <summary>
        /// Both filters are lazy and run again on every access; Inventories must be non-null, or
        /// Where throws.
        /// </summary>
        public IEnumerable<Inventory> OriginalInventories => this.Inventories.Where(x => !x.FromInventoryProcessID.HasValue);
        public IEnumerable<Inventory> FinishedInventories => this.Inventories.Where(x => x.IsFinished);

        public decimal TotalMeatWeightLbs => this.FinishedInventories.Sum(inv => inv.TotalMeatWeightLbs);
        public decimal FieldWeightLbs => this.Loads.Sum(load => load.NetWeightLbs);
        public decimal DirtWeightLbs => this.Loads.Sum(load => load.DirtWeightLbs);
        public decimal CleanWeightLbs => this.Loads.Sum(load => load.CleanWeightLbs);
        public int IsMissingUSDAWeightCount => this.FinishedInventories.Sum(x => x.IsMissingUSDAWeightCount);
        /// <summary>
        /// With 40000 lb field, 38000 lb clean and 10000 lb finished meat, Turnout is 0.25 and
        /// CleanTurnout about 0.263. A divisor that is not positive returns 0.
        /// </summary>
        public decimal Turnout => this.FieldWeightLbs > 0 ? this.TotalMeatWeightLbs / this.FieldWeightLbs : 0;
        public decimal CleanTurnout => this.CleanWeightLbs > 0 ? this.TotalMeatWeightLbs / this.CleanWeightLbs : 0;

        public decimal TotalProductionMeatWeightLbs => this.OriginalInventories.Sum(inv => inv.TotalMeatWeightLbs);
        /// <summary>
        /// Same divisors as Turnout and CleanTurnout but over original bins; a bin that is both
        /// original and finished counts in both totals.
        /// </summary>
        public decimal ProductionTurnout => this.FieldWeightLbs > 0 ? this.TotalProductionMeatWeightLbs / this.FieldWeightLbs : 0;
        public decimal ProductionCleanTurnout => this.CleanWeightLbs > 0 ? this.TotalProductionMeatWeightLbs / this.CleanWeightLbs : 0;
    }
}

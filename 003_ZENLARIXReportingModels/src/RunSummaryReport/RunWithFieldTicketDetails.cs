/*
 * Models one processing run for the run summary report. Load rows give the field weight going in,
 * and Inventory rows give the meat and inshell weight coming out. RunWithFieldTicketDetails sums
 * these lists into totals and turnout ratios in two views: finished inventories (IsFinished) and
 * original inventories (no FromInventoryProcessID), used for the production figures. Every total
 * is recomputed on each read, so Loads and Inventories must be assigned before any of them is
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ZENLARIX.Reporting.Models.RunSummaryReport
{
    public class Load
    {
        public int ID { get; set; }
        public int RunID { get; set; }
        public string HandlerName { get; set; }
        public DateTimeOffset DeliveryDateTime { get; set; }
        public string LoadIdentifier { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal NetWeightLbs { get; set; }
        public decimal DirtWeightLbs { get; set; }
        /// <summary>
        /// Net minus dirt, e.g. 40,000 net and 1,500 dirt give 38,500 clean.
        /// </summary>
        public decimal CleanWeightLbs  => NetWeightLbs - DirtWeightLbs;
    }
    public class Inventory
    {
        public int ID { get; set; }
        public int RunID { get; set; }
        public int ProductTypeID { get; set; }
        public string ProductTypeDescription { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        /// <summary>
        /// Adds kernel meat to the meat inside inshell product; InshellWeightLbs itself is not part
        /// of it.
        /// </summary>
        public decimal TotalMeatWeightLbs => MeatWeightLbs + InshellMeatWeightLbs;
        public decimal NetWeightLbs { get; set; }
        public decimal MeatWeightLbs { get; set; }
        public decimal InshellWeightLbs { get; set; }
        public decimal InshellMeatWeightLbs { get; set; }
        public decimal? USDAMeatWeightLbs { get; set; }
        public int IsMissingUSDAWeightCount { get; set; }
        public string HandlerName { get; set; }
        public bool IsOrganic  { get; set; }
        public string HandlerBinID { get; set; }
        public int? FarmingTypeID { get; set; }
        public decimal VarietyDefaultCrackout { get; set; }
        public int? ToInventoryProcessID { get; set; }
        public int? FromInventoryProcessID { get; set; }
        public bool IsFinished { get; set; }
    }
    public class RunWithFieldTicketDetails
    {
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
        /// Where throws ArgumentNullException if Inventories is null, and so does every total built
        /// on it.
        /// </summary>
        public IEnumerable<Inventory> OriginalInventories => Inventories.Where(x => !x.FromInventoryProcessID.HasValue);
        /// <summary>
        /// An inventory can be both original and finished, so it may count in both views.
        /// </summary>
        public IEnumerable<Inventory> FinishedInventories => Inventories.Where(x => x.IsFinished);
        public decimal TotalMeatWeightLbs => FinishedInventories.Sum(inv => inv.TotalMeatWeightLbs);
        public decimal MeatWeightLbs => FinishedInventories.Sum(inv => inv.MeatWeightLbs);
        public decimal InshellWeightLbs => FinishedInventories.Sum(inv => inv.InshellWeightLbs);
        public decimal InshellMeatWeightLbs => FinishedInventories.Sum(inv => inv.InshellMeatWeightLbs);
        public decimal FieldWeightLbs => Loads.Sum(load => load.NetWeightLbs);
        public decimal DirtWeightLbs => Loads.Sum(load => load.DirtWeightLbs);
        /// <summary>
        /// Sums each load's own clean weight, which equals FieldWeightLbs minus DirtWeightLbs.
        /// </summary>
        public decimal CleanWeightLbs => Loads.Sum(load => load.CleanWeightLbs);
        public int IsMissingUSDAWeightCount => FinishedInventories.Sum(x => x.IsMissingUSDAWeightCount);
        /// <summary>
        /// Finished meat over field net weight, e.g. 10,000 over 40,000 gives 0.25; a field weight
        /// of zero or less returns 0 instead of dividing.
        /// </summary>
        public decimal Turnout => FieldWeightLbs > 0 ? TotalMeatWeightLbs / FieldWeightLbs : 0;
        /// <summary>
        /// Same ratio against clean weight: 10,000 over 38,500 is about 0.2597.
        /// </summary>
        public decimal CleanTurnout => CleanWeightLbs > 0 ? TotalMeatWeightLbs / CleanWeightLbs : 0;
        /// <summary>
        /// Uses original inventories, so it differs from TotalMeatWeightLbs whenever some
        /// inventories come from another inventory process or are not finished.
        /// </summary>
        public decimal TotalProductionMeatWeightLbs => OriginalInventories.Sum(inv => inv.TotalMeatWeightLbs);
        public decimal ProductionMeatWeightLbs => OriginalInventories.Sum(inv => inv.MeatWeightLbs);
        public decimal ProductionInshellWeightLbs => OriginalInventories.Sum(inv => inv.InshellWeightLbs);
        public decimal ProductionInshellMeatWeightLbs => OriginalInventories.Sum(inv => inv.InshellMeatWeightLbs);
        public decimal ProductionTurnout => FieldWeightLbs > 0 ? TotalProductionMeatWeightLbs / FieldWeightLbs : 0;
        public decimal ProductionCleanTurnout => CleanWeightLbs > 0 ? TotalProductionMeatWeightLbs / CleanWeightLbs : 0;
    }

}

/*
 * One inventory bin in a processing run for the run detail report. It carries gross, tare, net and
 * meat weights, USDA and organic details, and the ids of the inventory processes it links to.
 */
namespace ZENLARIX.Reporting.Models.RunDetailReport
{
    using System;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class Inventory
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public int RunID { get; set; }
        public string DisplayID { get; set; }
        public int ProductTypeID { get; set; }
        public string ProductTypeDescription { get; set; }
        public DateTimeOffset ProductionDTS { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        /// <summary>
        /// Kernel meat plus inshell meat, e.g. 800 + 150 = 950; NetWeightLbs and InshellWeightLbs
        /// are not part of it.
        /// </summary>
        public decimal TotalMeatWeightLbs { get { return MeatWeightLbs + InshellMeatWeightLbs; } }
        public decimal NetWeightLbs { get; set; }
        public decimal MeatWeightLbs { get; set; }
        public decimal InshellWeightLbs { get; set; }
        public decimal InshellMeatWeightLbs { get; set; }
        public decimal? USDAMeatWeightLbs { get; set; }
        /// <summary>
        /// A count, not a flag, so RunWithLoadsAndBins can total missing USDA weights across
        /// finished bins.
        /// </summary>
        public int IsMissingUSDAWeightCount { get; set; }
        public string HandlerName { get; set; }
        public bool IsOrganic { get; set; }
        public string HandlerBinID { get; set; }
        public int? FarmingTypeID { get; set; }
        public int? ToInventoryProcessID { get; set; }
        /// <summary>
        /// Null here marks an original bin in RunWithLoadsAndBins.OriginalInventories, while
        /// IsFinished selects the bins used for finished turnout.
        /// </summary>
        public int? FromInventoryProcessID { get; set; }
        public bool IsFinished { get; set; }
    }
}

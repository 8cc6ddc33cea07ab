/*
 * Holds one run's summary for a search result: status, grower and field, variety, handler, product
 * and farming types, bin and load counts, load and bin weights, kernel and turnout figures, a USDA
 * flag, start and stop times, runtime, throughput and a validation flag. Only
 * GrowerFieldDescription is computed; turnout, TotalRuntime and LbsPerHour are stored values set
 * by the caller, not derived from the weights or times here.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class FullSearchRun
    {
        public int ID { get; set; }
        public int CropYear { get; set; }
        public string RunStatus { get; set; }
        public string GrowerName { get; set; }
        /// <summary>
        /// Rebuilt on each read as GrowerName + "/" + FieldName, the same format as
        /// FullSearchInventory.
        /// </summary>
        public string GrowerFieldDescription => GrowerName + "/" + FieldName;
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string PreferredRunProductTypeDescription { get; set; }
        public string FarmingTypeDescription { get; set; }
        public int BinCount { get; set; }
        public decimal LoadCount { get; set; }
        public decimal LoadWeight { get; set; }
        public decimal LoadDirtWeight { get; set; }
        public decimal? LoadCleanWeight { get; set; }
        public decimal? BinNetWeight { get; set; }
        public decimal? KernelBinNetWeight { get; set; }
        public decimal? InshellBinNetWeight { get; set; }
        public decimal? ActualKernelWeight { get; set; }
        public decimal? ActualEstKernelWeight { get; set; }
        public decimal? Turnout { get; set; }
        public decimal? TurnoutWithEst { get; set; }
        public decimal? CleanTurnout { get; set; }
        public decimal? ActualEstCleanTurnout { get; set; }
        public bool MissingUSDAs { get; set; }
        public DateTimeOffset StartDTS { get; set; }
        /// <summary>
        /// StopDTS and TotalRuntime are both nullable, so a run without a stop time can also carry
        /// no runtime.
        /// </summary>
        public DateTimeOffset? StopDTS { get; set; }
        public TimeSpan? TotalRuntime { get; set; }
        public decimal? LbsPerHour { get; set; }
        public bool IsValidated { get; set; }
    }
}

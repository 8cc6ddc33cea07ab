/*
 * One load's stockpile history row, with its last stockpile location and two values derived from
 * it.
 */
using System;

namespace ZENLARIX.Reporting.Models.Stockpile
{
    public class StockpileHistoryReportModel
    {
        public int LoadID { get; set; }
        public string LoadIdentifier { get; set; }
        public int GrowerID { get; set; }
        public string GrowerName { get; set; }
        public int FieldID { get; set; }
        public string FieldName { get; set; }
        public int StaticVarietyID { get; set; }
        public string StaticVarietyDescription { get; set; }
        public decimal? NetWeight { get; set; }
        public string StockpileDescription { get; set; }
        public DateTimeOffset? DateReceived { get; set; }
        public DateTimeOffset? DatePlacedInStockpile  { get; set; }
        public LoadLocation LastStockpileLocation  { get; set; }

        /// <summary>
        /// A split load counts as half, so two split rows add up to one load.
        /// </summary>
        public decimal LoadCount => IsSplitLoad ? 0.5M : 1.0M;
        /// <summary>
        /// Once the last location has an out time the load adds 0 to current weight; with no
        /// location or no out time, NetWeight is returned as is.
        /// </summary>
        public decimal? CurrentStockpileNetWeight =>  LastStockpileLocation?.OutDTS != null ? 0M : NetWeight;
        public bool IsSplitLoad { get; set; }
    }
}

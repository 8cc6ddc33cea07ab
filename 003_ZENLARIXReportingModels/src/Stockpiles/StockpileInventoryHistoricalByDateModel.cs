/*
 * One delivered load for a stockpile inventory-by-date view. Any IsSplitLoad value above zero
 * halves LoadCount.
 */
using System;

namespace ZENLARIX.Reporting.Models.Stockpiles
{
    public class StockpileInventoryHistoricalByDateModel
    {
        public int LoadID { get; set; }
        public decimal LoadCount => IsSplitLoad > 0 ? 0.5M : 1.0M;
        public DateTimeOffset DeliveryDate { get; set; }
        public decimal? NetWeight { get; set; }
        /// <summary>
        /// Pounds over 2,000, and null when NetWeight is null.
        /// </summary>
        public decimal? Tons => NetWeight / 2000.0M;
        public int IsSplitLoad { get; set; }
    }
}

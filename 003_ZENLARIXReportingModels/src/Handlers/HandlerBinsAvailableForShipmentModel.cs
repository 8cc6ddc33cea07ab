/*
 * Describes one inventory item a handler has available to ship. It exposes four 0/1 indicator
 * columns so that summing them gives per-category bin and bulk counts.
 */
using System;

namespace ZENLARIX.Reporting.Models.Handlers
{
    public class HandlerBinsAvailableForShipmentModel
    {
        public int InventoryID { get; set; }
        public int? HandlerID { get; set; }
        public string HandlerName { get; set; }
        public int? GrowerID { get; set; }
        public string GrowerName { get; set; }
        public string HullerName { get; set; }
        /// <summary>
        /// Hash items are shown under the huller's name with " (HASH)" appended; all other items
        /// use the grower name.
        /// </summary>
        public string OwnerName { get => IsHash ? HullerName + " (HASH)" : GrowerName; }
        public int? FieldID { get; set; }
        public string FieldName { get; set; }
        public int? VarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public int? BinProductTypeID { get; set; }
        public string BinProductTypeDescription { get; set; }
        public decimal? BinWeight { get; set; }
        public decimal? ProductWeight { get; set; }
        public string WeightRecord { get; set; }
        public DateTimeOffset? ProductionDTS { get; set; }
        public string HandlerBinID { get; set; }
        public bool IsBulk { get; set; }
        public bool IsHash { get; set; }
        /// <summary>
        /// Exactly one of the four indicators is 1 when BinProductTypeID is 1 or 2. All four are 0
        /// when it is null or any other value, so such items drop out of every count.
        /// </summary>
        public int KernelBin { get => BinProductTypeID == 1 && !IsBulk ? 1 : 0; }
        public int InshellBin { get => BinProductTypeID == 2 && !IsBulk ? 1 : 0; }
        public int KernelBulk { get => BinProductTypeID == 1 && IsBulk ? 1 : 0; }
        public int InshellBulk { get => BinProductTypeID == 2 && IsBulk ? 1 : 0; }
    }
}

/*
 * Holds one inventory row for a search result: container type, grower and field, variety, farming
 * and product types, handler, weights, USDA certificate details, storage location, outbound
 * shipment details and status flags. GrowerFieldDescription is the only computed member and is
 * rebuilt from GrowerName and FieldName on each read.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class FullSearchInventory
    {
        public string DisplayID { get; set; }
        public string InventoryContainerTypeDescription { get; set; }
        public string HandlerBinID { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Joins with a slash: "GrowerA" and "Field7" give "GrowerA/Field7"; a null part becomes
        /// empty, so a null field name gives "GrowerA/".
        /// </summary>
        public string GrowerFieldDescription => GrowerName + "/" + FieldName;
        public string VarietyDescription { get; set; }
        public string FarmingTypeDescription { get; set; }
        public string ProductTypeDescription { get; set; }
        public int OriginalRunID { get; set; }
        public string PlantOutputDescription { get; set; }
        public string HandlerName { get; set; }
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public string USDACertificateNumber { get; set; }
        public decimal? USDAMeatWeightLbs { get; set; }
        public string InventoryLocationArea { get; set; }
        public string InventoryLocationAreaRowStackLevel { get; set; }
        /// <summary>
        /// Shipment ID and loaded time are nullable, so a row can carry no shipment.
        /// </summary>
        public int? OutboundShipmentID { get; set; }
        public string OutboundShippingManifestNumber { get; set; }
        public DateTimeOffset? ShipmentLoadedDTS { get; set; }
        public string ShipmentStatusDescription { get; set; }
        public bool IsPurgeBin { get; set; }
        public bool IsBulk { get; set; }
        public bool ManualEntry { get; set; }
        public bool MarkedForCorrection { get; set; }
        public DateTimeOffset ProductionDTS { get; set; }
        public int CropYear { get; set; }
    }
}

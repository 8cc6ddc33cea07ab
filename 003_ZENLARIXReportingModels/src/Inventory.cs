/*
 * Holds one flat inventory row for reports. Each related entity appears as an ID next to a
 * ready-made display string, so a report can print grower, field, handler, variety, product and
 * farming type without further lookups. Gross, tare and net are separate nullable pound values,
 * and none is derived from the others. CanDelete is a plain flag carried with the row, and nothing
 * here sets or checks it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZENLARIX.Reporting.Models
{
    public class Inventory
    {
        public int ID { get; set; }

        public int CropYear { get; set; }

        public int? GrowerID { get; set; }
        public string GrowerName { get; set; }

        public int? FieldID { get; set; }
        public string FieldName { get; set; }

        /// <summary>
        /// Unlike the other reference IDs, HandlerID is not nullable, so it reads as 0 rather than
        /// null when never set.
        /// </summary>
        public int HandlerID { get; set; }
        public string HandlerName { get; set; }

        public int? StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }

        public int? ProductTypeID { get; set; }
        public string ProductTypeDescription { get; set; }

        public int? FarmingTypeID { get; set; }
        public string FarmingTypeDescription { get; set; }

        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }

        public int? OriginalRunID { get; set; }
        public int? OriginalRunPlantID { get; set; }
        public string OriginalRunPlantDescription { get; set; }

        public int? ContractID { get; set; }
        public string ContractNumber { get; set; }
        public string ContractHandler { get; set; }

        public int? OutboundShippingManifestID { get; set; }
        public string OutboundShippingManifestNumber { get; set; }

        public string DisplayID { get; set; }
        public string HandlerBinID { get; set; }

        public string InventoryContainerTypeDescription { get; set; }

        public string BulkInventoryNotes { get; set; }

        public bool CanDelete { get; set; }
    }
}

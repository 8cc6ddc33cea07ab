/*
 * Holds one bin's values as settable properties. The only computed member is HasWeightCert, which
 * reads WeightRecordNumber on every access, so it stays current when that number is set later.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class BinTagModel
    {
        public int ID { get; set; }
        public string DisplayID { get; set; }
        /// <summary>
        /// True only when WeightRecordNumber holds a non-whitespace character; null, empty and "  "
        /// all give false.
        /// </summary>
        public bool HasWeightCert { get { return !string.IsNullOrWhiteSpace(WeightRecordNumber); } }
        public string WeightRecordNumber { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string VarietyDescription { get; set; }
        public int? StaticHandlerID { get; set; }
        public bool IsLANSALIXHandler { get; set; }
        public int? LogitagID { get; set; }
        public string HandlerName { get; set; }
        public string ProductTypeDescription { get; set; }
        public int FarmingType { get; set; }
        public int OriginalRunID { get; set; }
        public DateTimeOffset ProductionDTS { get; set; }
        public string InventoryContainerTypeDescription { get; set; }
        public bool ManualEntry { get; set; }
        public int CropYear { get; set; }
        /// <summary>
        /// These weights are non-nullable, unlike in several sibling models, so an unset bin reads
        /// 0 rather than null.
        /// </summary>
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal NetWeightLbs { get; set; }
        public string QRCodeValue { get; set; }
        public string HandlerBinID { get; set; }
    }
}

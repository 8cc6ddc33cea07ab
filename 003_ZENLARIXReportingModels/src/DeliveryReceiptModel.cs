/*
 * Holds what one delivery receipt shows: load identifier and date, grower, field, variety,
 * handler, contract, carrier, driver, truck and trailers, bill of lading, weights and weighing
 * location. DisplayWeighedAt is the only derived member and is recomputed from WeighedAt on each
 * read.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class DeliveryReceiptModel
    {
        public int ID { get; set; }
        public string LoadIdentifier { get; set; }
        public DateTimeOffset DeliveryDate { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string ContractNumber { get; set; }
        public string CarrierName { get; set; }
        public string DriverName { get; set; }
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        public string TrailerConfigurationDescription { get; set; }
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        public string BillOfLadingNumber { get; set; }
        /// <summary>
        /// Gross is non-nullable and defaults to 0, while tare and net may be null.
        /// </summary>
        public decimal GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public string HullerName { get; set; }
        public string WeighedAt { get; set; }
        /// <summary>
        /// False for null, empty or whitespace-only WeighedAt, so a blank location counts as
        /// nothing to display.
        /// </summary>
        public bool DisplayWeighedAt => !string.IsNullOrWhiteSpace(WeighedAt);
        public int CropYear { get; set; }
    }
}

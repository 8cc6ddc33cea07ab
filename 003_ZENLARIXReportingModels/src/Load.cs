/*
 * Holds one load's grower, field, variety, handler, carrier, driver, truck and trailer plates with
 * marked numbers, weights, delivery date and crop year. Gross and tare are non-nullable and
 * default to 0, while net may be null; no member derives one from another.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class Load
    {
        public int ID { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string CarrierName { get; set; }
        public string DriverName { get; set; }
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public DateTimeOffset DeliveryDate { get; set; }
        public int CropYear { get; set; }
    }
}

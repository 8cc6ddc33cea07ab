/*
 * Holds one load record as plain settable properties with no logic: identifiers, grower and field,
 * handler, driver, carrier, truck and trailer plates with marked numbers, and weights.
 */
namespace ZENLARIX.Reporting.Models
{
    public class AnomalyTagModel
    {
        public int ID { get; set; }
        public bool IsManualEntry { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string DriverName { get; set; }
        public string CarrierName { get; set; }
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        /// <summary>
        /// All three weights are nullable and none is derived from the others, so net is whatever
        /// was assigned, not gross minus tare.
        /// </summary>
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public int CropYear { get; set; }
    }
}

/*
 * Holds what a load tag shows: identifiers, grower, field, variety, handler, carrier, driver,
 * product and farming types, truck and trailers, weight certificate number, weights, delivery
 * date, crop year, trailer configuration and several flags. CurrentLocation links to a
 * LoadLocationModel whose Description supplies the location text.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class LoadTagModel
    {
        public int ID { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string StaticVarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string CarrierName { get; set; }
        public string DriverName { get; set; }
        public string PreferredRunProductTypeDescription { get; set; }
        public string FarmingTypeDescription { get; set; }
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        public string WeightCertNumber { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public DateTimeOffset DeliveryDate { get; set; }
        public int CropYear { get; set; }
        /// <summary>
        /// A reference that stays null unless assigned, so CurrentLocation.Description must be
        /// guarded; that description appends " (Pending)" while the location's InDTS is empty.
        /// </summary>
        public LoadLocationModel CurrentLocation { get; set; }
        /// <summary>
        /// Set by the caller; nothing here derives it from FarmingTypeDescription or any other
        /// member.
        /// </summary>
        public bool SystemHasMultipleFarmingTypes { get; set; }
        public bool IsSplitLoad { get; set; }
        public bool IsStockpileStaging { get; set; }
        public int TrailerConfigurationTypeID { get; set; }
        public string TrailerConfigurationTypeDescription { get; set; }
    }
}

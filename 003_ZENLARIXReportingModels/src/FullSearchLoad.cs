/*
 * Holds one load row for a search result. It covers grower and field, variety, handler, contract,
 * status, product types, weights, carrier, drivers, trucks and trailers as received and as
 * current, location, plant and site, fumigation, tank loading times, run and delivery details.
 * Every member is a plain settable property. Combined strings such as GrowerFieldDescription,
 * ReceivingTruck and CurrentTrailers are not built from their parts here, so the code that fills
 * the object must keep them consistent.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class FullSearchLoad
    {
        public int ID { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Stored, not computed as in FullSearchInventory and FullSearchRun, so changing GrowerName
        /// or FieldName does not update it.
        /// </summary>
        public string GrowerFieldDescription { get; set; }
        public string VarietyDescription { get; set; }
        public string HandlerName { get; set; }
        public string ContractNumber { get; set; }
        public string LoadStatusDetails { get; set; }
        public string FarmingTypeDescription { get; set; }
        public string PreferredRunProductTypeDescription { get; set; }
        public string ActualRunProductTypeDescription { get; set; }
        public string RunProductTypeDescription { get; set; }
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public bool IsManualWeightEntry { get; set; }
        public string Carrier { get; set; }
        public string ReceivingDriverName { get; set; }
        public string DeliveryDriverName { get; set; }
        public string ReceivingTruckLicensePlateNumber { get; set; }
        public string ReceivingTruckMarkedNumber { get; set; }
        public string ReceivingTruck { get; set; }
        public string DeliveryTruckLicensePlateNumber { get; set; }
        public string DeliveryTruckMarkedNumber { get; set; }
        public string DeliveryTruck { get; set; }
        public string ReceivingFrontTrailer { get; set; }
        public string ReceivingRearTrailer { get; set; }
        public string ReceivingTrailers { get; set; }
        public string CurrentFrontTrailer { get; set; }
        public string CurrentRearTrailer { get; set; }
        public string CurrentTrailers { get; set; }
        /// <summary>
        /// Declared decimal rather than int, so the count can hold a fractional value.
        /// </summary>
        public decimal LoadCount { get; set; }
        public string LoadLocationArea { get; set; }
        public string LoadLocationAreaRowColumn { get; set; }
        public string PlantDescription { get; set; }
        public string SiteDescription { get; set; }
        public string FumigationStatus { get; set; }
        public DateTimeOffset? LastFumigationDTS { get; set; }

        /// <summary>
        /// Both ends are nullable; TankLoadingDurationDisplay is a separate stored string, not
        /// computed from them.
        /// </summary>
        public DateTimeOffset? TankLoadStartDTS { get; set; }
        public DateTimeOffset? TankLoadEndDTS { get; set; }
        public string TankLoadingDurationDisplay { get; set; }

        public int? RunID { get; set; }
        public string RunStatus { get; set; }
        public DateTimeOffset DeliveryDateTime { get; set; }
        /// <summary>
        /// DirtWeight is a nullable int while CleanWeightLbs is a nullable decimal; nothing here
        /// relates either to NetWeightLbs.
        /// </summary>
        public int? DirtWeight { get; set; }
        public decimal? CleanWeightLbs { get; set; }
        public string BillOfLadingNumber { get; set; }
        public bool IsEndofLot { get; set; }
        public bool Split { get; set; }
        public int? MilesToPlant { get; set; }
        public DateTimeOffset? StockpilePickupDate { get; set; }
        public int CropYear { get; set; }
    }
}

/*
 * Describes one outbound shipment. OutboundShipment holds times, site and status, an
 * OutboundShipmentTruckingInformation with carrier, driver, truck, trailers and weights, and a
 * list of manifests with inventory. Its counts and packaged weights are summed from that list on
 * each read, and TotalPackagedWeightLessLoadWeight subtracts the trucking net weight from the
 * packaged total. Both the manifest list and the trucking object must be assigned before those
 * properties are read, or they throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZENLARIX.Reporting.Models
{
    /// <summary>
    /// Carrier, driver, truck, trailer and weight details for a shipment; apart from
    /// CarrierLocationTextualDescription, every member is a plain settable property.
    /// </summary>
    public class OutboundShipmentTruckingInformation
    {
        public int ID { get; set; }
        public int? CarrierID { get; set; }
        public string CarrierName { get; set; }
        public string CarrierAddressLine1 { get; set; }
        public string CarrierAddressLine2 { get; set; }
        public string CarrierAddressLine3 { get; set; }
        public string CarrierCityStateZip { get; set; }
        public string CarrierLocationTextualDescription {
            get
            {
                return this.CarrierAddressLine1 + Environment.NewLine +
                    (!string.IsNullOrEmpty(this.CarrierAddressLine2?.Trim()) ? this.CarrierAddressLine2 + Environment.NewLine : string.Empty) +
                    (!string.IsNullOrEmpty(this.CarrierAddressLine3?.Trim()) ? this.CarrierAddressLine3 + Environment.NewLine : string.Empty) +
                    this.CarrierCityStateZip;
            }
        }
        public int? DriverID { get; set; }
        public string DriverName { get; set; }
        public byte[] DriverImage { get; set; }
        public int? TruckID { get; set; }
        public string TruckLicensePlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        /// <summary>
        /// Stored text, unlike BulkTagModel, where the truck and trailer descriptions are built
        /// from plate and marked number.
        /// </summary>
        public string TruckDescription { get; set; }
        public int? FrontTrailerID { get; set; }
        public string FrontTrailerLicensePlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        public string FrontTrailerDescription { get; set; }
        public int? RearTrailerID { get; set; }
        public string RearTrailerLicensePlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        public string RearTrailerDescription { get; set; }
        /// <summary>
        /// All nullable; NetWeightLbs is the value that TotalPackagedWeightLessLoadWeight
        /// subtracts.
        /// </summary>
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public string WeightCertNumber { get; set; }
    }

    public class OutboundShipment
    {
        public int ID { get; set; }
        public int CropYear { get; set; }
        public OutboundShipmentTruckingInformation OutboundShipmentTruckingInformation { get; set; }
        public DateTimeOffset CreatedDateTime { get; set; }
        public DateTimeOffset? TruckingInformationAttachedDTS { get; set; }
        public DateTimeOffset? LoadedDTS { get; set; }
        public DateTimeOffset? DepartedDTS { get; set; }
        /// <summary>
        /// Source for every summary property below; each read walks the list again, and a null list
        /// makes them throw.
        /// </summary>
        public List<OutboundShippingManifestWithInventory> OutboundShippingManifests { get; set; }
        public string StatusDescription { get; set; }
        public int? SiteID { get; set; }
        public string SiteDescription { get; set; }
        public string SiteLocationDescription { get; set; }

        public string HandlerNames
        {
            get
            {
                // Distinct handler names sorted with the default string comparer and joined by ",
                // ": manifests for B, A, B give "A, B". A null name sorts first and joins as empty
                // text.
                return string.Join(", ", this.OutboundShippingManifests.Select(x => x.HandlerName).Distinct().OrderBy(x => x));
            }
        }
        public int NumberOfManifests
        {
            get
            {
                // Counts manifests, not bins; an empty list gives 0.
                return this.OutboundShippingManifests.Count();
            }
        }
        public int NumberOfBins
        {
            get
            {
                // Adds each manifest's InventoryCount: manifests with 10 and 14 give 24; an empty
                // list gives 0.
                return this.OutboundShippingManifests.Sum(x => x.InventoryCount);
            }
        }
        public decimal TotalProductWeight
        {
            get
            {
                // Sums manifest net weights; the two properties below sum gross and tare instead.
                return this.OutboundShippingManifests.Sum(x => x.InventoryNetWeightLbs);
            }
        }
        public decimal TotalPackagedWeight
        {
            get
            {
                // Sums manifest gross weights: 1200 and 800 give 2000.
                return this.OutboundShippingManifests.Sum(x => x.InventoryGrossWeightLbs);

            }
        }
        public decimal TotalPackagedTareWeight
        {
            get
            {
                // Sums manifest tare weights; nothing here checks that gross minus tare equals the
                // net total.
                return this.OutboundShippingManifests.Sum(x => x.InventoryTareWeightLbs);
            }
        }
        public decimal? TotalPackagedWeightLessLoadWeight
        {
            // Packaged gross total minus the trucking net weight: 2000 − 1950 gives 50. A null net
            // weight gives null, and an unassigned trucking object throws.
            get { return this.TotalPackagedWeight - this.OutboundShipmentTruckingInformation.NetWeightLbs; }
        }
        /// <summary>
        /// Stored values set by the caller, not summed from the manifests like the totals above.
        /// </summary>
        public decimal? TotalMeatWeight { get; set; }
        public decimal? TotalInshellWeight { get; set; }
    }
}

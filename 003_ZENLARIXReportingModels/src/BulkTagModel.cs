/*
 * Holds a bulk tag's truck, trailer, weight and status values and builds display strings from
 * them. The three description properties are recomputed on each read from the plate and
 * marked-number fields, and HasInventories needs BulkInventories assigned first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZENLARIX.Reporting.Models
{
    public class BulkTagModel
    {
        public int ID { get; set; }
        public string TruckLicensePlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        /// <summary>
        /// A marked number gives "12 - ABC123", none gives the plate alone, and both null gives
        /// "N/A"; a marked number with a null plate gives "12 - ".
        /// </summary>
        public string TruckDescription { get { return (TruckMarkedNumber != null ? TruckMarkedNumber + " - " + TruckLicensePlate : TruckLicensePlate) ?? "N/A"; } }
        public string FrontTrailerLicensePlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        /// <summary>
        /// Has no "N/A" fallback like the truck and rear descriptions, so it returns null when both
        /// front trailer fields are null.
        /// </summary>
        public string FrontTrailerDescription { get { return FrontTrailerMarkedNumber == null ? FrontTrailerLicensePlate : FrontTrailerMarkedNumber + " - " + FrontTrailerLicensePlate; } }
        public string RearTrailerLicensePlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        public string RearTrailerDescription { get { return (RearTrailerMarkedNumber != null ? RearTrailerMarkedNumber + " - " + RearTrailerLicensePlate : RearTrailerLicensePlate) ?? "N/A"; } }
        public decimal? TotalGrossWeightLbs { get; set; }
        public decimal TotalTareWeightLbs { get; set; }
        public decimal? TotalNetWeightLbs { get; set; }
        public int Status { get; set; }
        public string StatusDescription { get; set; }
        public DateTimeOffset DTS { get; set; }

        public IEnumerable<BulkInventory> BulkInventories { get; set; }
        /// <summary>
        /// Enumerates BulkInventories, so it throws ArgumentNullException if that was never
        /// assigned; an empty sequence gives false.
        /// </summary>
        public bool HasInventories { get { return BulkInventories.Any(); } }
    }
}

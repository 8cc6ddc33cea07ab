/*
 * Holds one load weight certificate: number, load, crop year, format version, grower, field
 * ticket, variety, carrier, driver, plates, nullable weights, and, for gross and for tare, a
 * weighmaster name, signature bytes and signature time. StatusDescription classifies the
 * certificate from its weights and RemovedLoadID on each read.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class LoadWeightCertModel
    {
        public string WeightCertNumber { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Nullable; StatusDescription does not read this, only the weights and RemovedLoadID.
        /// </summary>
        public int? LoadID { get; set; }
        public int? CropYear { get; set; }
        public int FormatVersion { get; set; }
        public string GrowerName { get; set; }
        public string FieldTicketNumber { get; set; }
        public string VarietyDescription { get; set; }
        public string CarrierName { get; set; }
        public string DriverName { get; set; }
        public string TruckPlate { get; set; }
        public string FTrailerPlate { get; set; }
        public string RTrailerPlate { get; set; }
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public string LoopNumber { get; set; }
        public string GrossWeighmasterName { get; set; }
        public byte[] GrossWightmasterSignature { get; set; }
        public DateTimeOffset? GrossWeighmasterSignatureDTS { get; set; }
        public string TareWeighmasterName { get; set; }
        public byte[] TareWightmasterSignature { get; set; }
        public DateTimeOffset? TareWeighmasterSignatureDTS { get; set; }
        public string WeighedAtAddress { get; set; }
        public DateTimeOffset CreatedDTS { get; set; }
        public int? RemovedLoadID { get; set; }
        /// <summary>
        /// Checks run in order. All three weights null gives "Unused", even when RemovedLoadID is
        /// set. Otherwise a RemovedLoadID value gives "Inactive". Anything else, including a
        /// certificate with only a gross weight, gives "Active".
        /// </summary>
        public string StatusDescription
        {
            get
            {
                if (GrossWeightLbs == null && TareWeightLbs == null && NetWeightLbs == null)
                {
                    return "Unused";
                }

                if (RemovedLoadID.HasValue)
                {
                    return "Inactive";
                }

                return "Active";
            }
        }
    }
}

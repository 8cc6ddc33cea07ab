/*
 * Holds one bin weight certificate: number, identifiers, crop year, format version, run, grower
 * and product descriptions, nullable weights, and, for gross and for tare, a weighmaster name,
 * signature bytes and signature time. No member computes anything.
 */
using System;
namespace ZENLARIX.Reporting.Models
{
    public class BinWeightCertModel
    {
        public string WeightCertNumber { get; set; }
        public int ID { get; set; }
        public string BinDisplayID { get; set; }
        public int? CropYear { get; set; }
        public int FormatVersion { get; set; }
        public int RunID { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get; set; }
        public string VarietyDescription { get; set; }
        public string ProductTypeDescription { get; set; }
        public string FarmingTypeDescription { get; set; }
        public decimal? GrossWeightLbs { get; set; }
        public decimal? TareWeightLbs { get; set; }
        public decimal? NetWeightLbs { get; set; }
        public string LoopNumber { get; set; }
        public string GrossWeighmasterName { get; set; }
        /// <summary>
        /// Signature bytes are a reference; null when unassigned, alongside a nullable time, so a
        /// certificate can lack either signature.
        /// </summary>
        public byte[] GrossWightmasterSignature { get; set; }
        public DateTimeOffset? GrossWeighmasterSignatureDTS { get; set; }
        public string TareWeighmasterName { get; set; }
        public byte[] TareWightmasterSignature { get; set; }
        public DateTimeOffset? TareWeighmasterSignatureDTS { get; set; }
        public string WeighedAtAddress { get; set; }
    }
}

using System;

namespace ZENLARIX.Reporting.Models
{
    /// <summary>
    /// Tare weight certificate for one vehicle, with the weighmaster's name and signature.
    /// </summary>
    public class VehicleTareWeightCertModel
    {
        public string WeightCertNumber { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Nullable, so a certificate row may exist without a linked tare record.
        /// </summary>
        public int? VehicleTareID { get; set; }
        public int? CropYear { get; set; }

        /// <summary>
        /// FormatVersion lets a report choose the certificate layout.
        /// </summary>
        public int FormatVersion { get; set; }

        /// <summary>
        /// The Actual VIN for the Truck Plate. May be Electronic VIN or Acutal VIN
        /// </summary>
        public string VehiclePlate { get; set; }

        public decimal? TareWeightLbs { get; set; }

        /// <summary>
        /// Name of the person acting as the Tare Weighmaster
        /// </summary>
        public string TareWeighmasterName { get; set; }

        /// <summary>
        /// Signature of the weighmaster
        /// </summary>
        public byte[] TareWightmasterSignature { get; set; }

        /// <summary>
        /// Date and time the signature was recorded
        /// </summary>
        public DateTimeOffset? TareWeighmasterSignatureDTS { get; set; }

        /// <summary>
        /// Street address where the tare weighing was done
        /// </summary>
        public string WeighedAtAddress { get; set; }
    }
}

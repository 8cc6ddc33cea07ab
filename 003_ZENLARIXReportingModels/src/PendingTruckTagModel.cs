using System;

namespace ZENLARIX.Reporting.Models
{
    /// <summary>
    /// Truck tag awaiting completion, holding carrier, vehicle plates and a single tare weight for
    /// the whole rig.
    /// </summary>
    public class PendingTruckTagModel
    {
        public int ID { get; set; }
        public DateTimeOffset ReceivedDate { get; set; }
        public string CarrierName { get; set; }
        public string DriverName { get; set; }
        /// <summary>
        /// The Actual VIN for the Truck Plate. May be Electronic VIN or Acutal VIN
        /// </summary>
        public string TruckPlate { get; set; }
        public string TruckMarkedNumber { get; set; }
        /// <summary>
        /// The Actual VIN for the Trailer Plate. May be Electronic VIN or Acutal VIN
        /// </summary>
        public string FrontTrailerPlate { get; set; }
        public string FrontTrailerMarkedNumber { get; set; }
        /// <summary>
        /// The Actual VIN for the Trailer Plate. May be Electronic VIN or Acutal VIN
        /// </summary>
        public string RearTrailerPlate { get; set; }
        public string RearTrailerMarkedNumber { get; set; }
        /// <summary>
        /// Not nullable, so an unset tare reads as zero rather than missing.
        /// </summary>
        public decimal TareWeightLbs { get; set; }
        /// <summary>
        /// True when the tag was keyed in by hand rather than captured otherwise.
        /// </summary>
        public bool IsManualEntry { get; set; }
        public int CropYear { get; set; }
    }
}

/*
 * Models one run that moves bins into a bulk load, for the bin-to-bulk report. Each BinToBulk
 * pairs a set of input bins (InputInventories) with one output bulk load (OutputInventory). Its
 * computed members read both objects on every access, so both must be assigned before the report
 * reads them.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Reporting.Models.BinToBulkReport
{
    public class InputInventory
    {
        public string DisplayID { get; set; }

        public string WeightCertNumber { get; set; }

        public System.DateTimeOffset ProductionDTS { get; set; }

        public decimal NetWeightLbs { get; set; }

        public int RunID { get; set; }
    }

    public class OutputInventory
    {
        public int BulkID { get; set; }

        public string WeightCertNumber { get; set; }

        public string TruckMarkedNumber { get; set; }

        public string TruckLicensePlate { get; set; }

        public string FrontTrailerMarkedNumber { get; set; }

        public string FrontTrailerLicensePlate { get; set; }

        public string RearTrailerMarkedNumber { get; set; }

        public string RearTrailerLicensePlate { get; set; }

        public int? ShipmentID { get; set; }

        public int? HandlerID { get; set; }

        public string HandlerName { get; set; }

        public decimal GrossWeightLbs { get; set; }

        public decimal TareWeightLbs { get; set; }

        public decimal NetWeightLbs { get; set; }
    }

    public class BinToBulk
    {
        public int ID { get; set; }

        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int FieldID { get; set; }

        public string FieldName { get; set; }

        public int StaticVarietyID { get; set; }

        public string VarietyDescription { get; set; }

        /// <summary>
        /// Returns an empty string only when both the marked number and the plate are blank;
        /// otherwise it joins them, so marked "12" with a null plate gives "12 - ".
        /// </summary>
        public string TruckDescription => string.IsNullOrWhiteSpace(OutputInventory.TruckMarkedNumber) && string.IsNullOrWhiteSpace(OutputInventory.TruckLicensePlate) ? string.Empty : OutputInventory.TruckMarkedNumber + " - " + OutputInventory.TruckLicensePlate;

        /// <summary>
        /// Built the same way as TruckDescription, from the front trailer's marked number and
        /// plate.
        /// </summary>
        public string FrontTrailerDescription => string.IsNullOrWhiteSpace(OutputInventory.FrontTrailerMarkedNumber) && string.IsNullOrWhiteSpace(OutputInventory.FrontTrailerLicensePlate) ? string.Empty : OutputInventory.FrontTrailerMarkedNumber + " - " + OutputInventory.FrontTrailerLicensePlate;

        /// <summary>
        /// Built the same way as TruckDescription, from the rear trailer's marked number and plate.
        /// </summary>
        public string RearTrailerDescription => string.IsNullOrWhiteSpace(OutputInventory.RearTrailerMarkedNumber) && string.IsNullOrWhiteSpace(OutputInventory.RearTrailerLicensePlate) ? string.Empty : OutputInventory.RearTrailerMarkedNumber + " - " + OutputInventory.RearTrailerLicensePlate;

        public int RunID { get; set; }

        /// <summary>
        /// Recomputed on each read by summing the bins' net weights. An empty InputInventories
        /// gives 0.
        /// </summary>
        public decimal TotalBinWeightLbs => InputInventories.Sum(x => x.NetWeightLbs);

        /// <summary>
        /// Output net weight minus bin total, so 40000 bulk against 39500 in bins gives 500. A
        /// negative result means the bins weighed more than the bulk load.
        /// </summary>
        public decimal Difference => OutputInventory.NetWeightLbs - TotalBinWeightLbs;

        public OutputInventory OutputInventory { get; set; }

        public IEnumerable<InputInventory> InputInventories { get; set; }
    }
}

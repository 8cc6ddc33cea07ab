/*
 * One outbound shipment for the by-handler report, with bin and manifest counts, meat and inshell
 * weights and their combined product weight.
 */
namespace ZENLARIX.Reporting.Models.OutboundShipmentsByHandlerReport
{
    using System;

    public class OutboundShipmentByHandler
    {
        public int ShipmentID { get; set; }

        public int HandlerID { get; set; }

        public string HandlerName { get; set; }

        public DateTimeOffset? DepartedDTS { get; set; }

        public int NumberOfBins { get; set; }

        public decimal? TotalMeatWeight { get; set; }

        public decimal? TotalInshellWeight { get; set; }

        /// <summary>
        /// Lifted decimal addition: 1200 + 300 gives 1500, but a null meat or inshell weight makes
        /// the total null.
        /// </summary>
        public decimal? TotalProductWeight => TotalMeatWeight + TotalInshellWeight;

        /// <summary>
        /// The defaults "0" here and 1 for NumberOfManifests hold until a caller sets the property.
        /// </summary>
        public string WeightCert { get; set; } = "0";

        public int NumberOfManifests { get; set; } = 1;
    }
}

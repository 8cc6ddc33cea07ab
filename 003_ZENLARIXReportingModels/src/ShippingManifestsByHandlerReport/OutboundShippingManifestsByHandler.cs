/*
 * One manifest row of the shipping-manifests-by-handler report, with names already resolved to
 * text and kernel and inshell weights as nullable pounds.
 */
using System;

namespace ZENLARIX.Reporting.Models.ShippingManifestsByHandlerReport
{
    public class OutboundShippingManifestsByHandler
    {
        public string HandlerName { get; set; }
        public string GrowerName { get; set; }
        public string HullerName { get; set; }
        public string FieldName { get; set; }
        public string VarietyDescription { get; set; }
        public string ProductTypeDescription { get; set; }
        public DateTimeOffset? ShipmentDate { get; set; }
        public string WeightCertNumber { get; set; }
        public string ManifestNumber { get; set; }
        public int BinCount { get; set; }
        public decimal? KernelWeightLbs { get; set; }
        public decimal? InshellWeightLbs { get; set; }
        /// <summary>
        /// Lifted addition: if either weight is null the total is null, e.g. 1,000 kernel with null
        /// inshell gives null.
        /// </summary>
        public decimal? TotalNetWeight => KernelWeightLbs + InshellWeightLbs;
        public bool IsHash { get; set; }
    }
}

/*
 * Row read from the database for one shipment manifest, with handler, grower or huller, field and
 * variety, weights and bin counts. OwnerName chooses which name the report shows as owner.
 */
namespace ZENLARIX.Reporting.Models.OutboundShipments
{
    using System;

    /// <summary>
    /// A model class added for DB retrieval
    /// </summary>
    public class ShipmentByHandlerVarietyModel
    {
        public int ShipmentManifestID { get; set; }
        public int? GrowerID { get; set; }
        public string GrowerName { get; set; }
        public string HullerName { get; set; }
        /// <summary>
        /// When IsHash is true the huller's name is shown, otherwise the grower's; a null in the
        /// chosen name passes through as null.
        /// </summary>
        public string OwnerName => this.IsHash ? this.HullerName : this.GrowerName;
        public int HandlerID { get; set; }
        public string HandlerName { get; set; }
        public int? FieldID { get; set; }
        public string FieldName { get; set; }
        public int? VarietyID { get; set; }
        public string VarietyDescription { get; set; }
        public DateTimeOffset ShipmentManifestDTS { get; set; }
        public decimal? KernelBinNetWeight { get; set; }
        public decimal? InshellEstimatedKernelWeight { get; set; }
        public int BinCount { get; set; }
        public int MissingInshellCount { get; set; }
        public bool IsHash { get; set; }
    }
}

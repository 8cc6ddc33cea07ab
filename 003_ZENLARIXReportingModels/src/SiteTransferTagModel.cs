/*
 * Carries a site transfer tag for one load: origin and destination text, load identifier, grower,
 * field and variety names, and separately stored gross, tare and net weights.
 */
namespace ZENLARIX.Reporting.Models
{
    public class SiteTransferTagModel
    {
        public int ID { get; set; }
        public string OriginSiteDescription { get; set; }
        public string DestinationSiteDescription { get; set; }
        public string LoadIdentifier { get; set; }
        public string GrowerName { get; set; }
        public string FieldName { get;  set; }
        public string StaticVarietyDescription { get; set; }
        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal NetWeightLbs { get; set; }
    }
}

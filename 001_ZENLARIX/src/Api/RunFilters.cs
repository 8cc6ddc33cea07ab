/*
 * Holds run criteria, each nullable, covering crop year, grower, contract, site, plant and
 * validation state.
 */
namespace ZENLARIX.Api
{
  public class RunFilters
  {
    public int? CropYear { get; set; }
    public int? ID { get; set; }
    public int? GrowerID { get; set; }
    public int? ContractID { get; set; }
    public int? SiteID { get; set; }
    public int? PlantID { get; set; }
    public bool? IsValidated { get; set; }
  }
}

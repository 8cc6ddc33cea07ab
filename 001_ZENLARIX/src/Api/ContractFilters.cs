/*
 * Holds an optional crop year and grower ID; either may be null.
 */
namespace ZENLARIX.Api
{
  public class ContractFilters
  {
    public int? CropYear { get; set; }
    public int? GrowerID { get; set; }
  }
}

/*
 * Holds optional grower, field, site and area IDs for stockpiles.
 */
namespace ZENLARIX.Api
{
  public class StockpileFilters
  {
    public int? GrowerID { get; set; }
    public int? FieldID { get; set; }
    public int? SiteID { get; set; }
    public int? AreaID { get; set; }
  }
}

/*
 * Holds an optional ID for the USDA filter type.
 */
namespace ZENLARIX.Api
{
  public class USDAFilters
  {
    public int? ID { get; set; }
  }
}

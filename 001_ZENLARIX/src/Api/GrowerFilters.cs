/*
 * Holds an optional ID for filtering growers.
 */
namespace ZENLARIX.Api
{
  public class GrowerFilters
  {
    public int? ID { get; set; }
  }
}

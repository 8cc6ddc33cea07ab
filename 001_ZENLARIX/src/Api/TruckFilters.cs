/*
 * Holds an optional ID for filtering trucks.
 */
namespace ZENLARIX.Api
{
  public class TruckFilters
  {
    public int? ID { get; set; }
  }
}

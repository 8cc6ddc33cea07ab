/*
 * Holds an optional ID for filtering handlers.
 */
namespace ZENLARIX.Api
{
  public class HandlerFilters
  {
    public int? ID { get; set; }
  }
}

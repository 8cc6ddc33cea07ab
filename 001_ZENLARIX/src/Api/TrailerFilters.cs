/*
 * Holds an optional ID for filtering trailers.
 */
namespace ZENLARIX.Api
{
  public class TrailerFilters
  {
    public int? ID { get; set; }
  }
}

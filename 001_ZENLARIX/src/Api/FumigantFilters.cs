/*
 * Holds an optional ID for filtering fumigants.
 */
namespace ZENLARIX.Api
{
  public class FumigantFilters
  {
    public int? ID { get; set; }
  }
}

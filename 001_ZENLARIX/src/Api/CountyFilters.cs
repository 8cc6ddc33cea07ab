/*
 * Holds an optional state ID for filtering counties.
 */
namespace ZENLARIX.Api
{
  public class CountyFilters
  {
    public int? StateID { get; set; }
  }
}

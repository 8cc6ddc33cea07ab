/*
 * Holds an optional ID for filtering users.
 */
namespace ZENLARIX.Api
{
  public class UserFilters
  {
    public int? ID { get; set; }
  }
}

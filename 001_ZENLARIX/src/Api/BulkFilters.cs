/*
 * Declares a filter class with no members, so it carries no criteria.
 */
namespace ZENLARIX.Api
{
  public class BulkFilters
  {
  }
}

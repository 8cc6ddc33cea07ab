/*
 * Declares a class with no members; an instance carries no criteria.
 */
namespace ZENLARIX.Api
{
  public class DriverFilters
  {
  }
}

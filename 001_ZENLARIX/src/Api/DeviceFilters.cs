/*
 * Declares a filter class with no members, so it sets no criteria.
 */
namespace ZENLARIX.Api
{
  public class DeviceFilters
  {
  }
}

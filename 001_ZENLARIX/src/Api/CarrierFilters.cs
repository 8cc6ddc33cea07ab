/*
 * Declares a class with no members; an instance holds no data.
 */
namespace ZENLARIX.Api
{
  public class CarrierFilters
  {
  }
}

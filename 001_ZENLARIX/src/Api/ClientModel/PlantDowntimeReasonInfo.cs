/*
 * Declares a class with no members; an instance stores nothing at all.
 */
namespace ZENLARIX.Api.ClientModel
{
  public class PlantDowntimeReasonInfo
  {
  }
}

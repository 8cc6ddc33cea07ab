/*
 * Declares a class with no members; an instance holds no data.
 */
namespace ZENLARIX.Api.ClientModel.Scales
{
  public class ScaleData
  {
  }
}

/*
 * Declares a class with no members; instances carry no values at all.
 */
namespace ZENLARIX.Api.ClientModel
{
  public class EstimatedSeasonEnd
  {
  }
}

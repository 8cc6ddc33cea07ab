/*
 * Declares a class with no members, so it holds no result data.
 */
namespace ZENLARIX.Api.ClientModel
{
  public class InventoryWeightCertResult
  {
  }
}

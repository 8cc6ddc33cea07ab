/*
 * Declares a class with no members, so instances carry no fields.
 */
namespace ZENLARIX.Api.ClientModel
{
  public class ReportDefinition
  {
  }
}

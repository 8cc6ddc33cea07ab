/*
 * Declares a class with no members, so each instance is empty.
 */
namespace ZENLARIX.Api
{
  public class ChangeLogEntry
  {
  }
}

/*
 * Holds an optional process type and an optional flag for filtering inventory process types.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class InventoryProcessTypeFilters
  {
    public BriteLorInventoryProcessType? BriteLorInventoryProcessType { get; set; }
    public bool? CanUserCreateProcessDesigns { get; set; }
  }
}

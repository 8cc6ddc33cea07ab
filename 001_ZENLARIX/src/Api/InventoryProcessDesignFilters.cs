/*
 * Holds an optional process type and an optional flag for filtering inventory process designs.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class InventoryProcessDesignFilters
  {
    public BriteLorInventoryProcessType? BriteLorInventoryProcessType { get; set; }
    public bool? CanUserCreateProcessDesigns { get; set; }
  }
}

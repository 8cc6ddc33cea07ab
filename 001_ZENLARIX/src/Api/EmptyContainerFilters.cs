using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  /// <summary>
  /// A null container type leaves that criterion unset.
  /// </summary>
  public class EmptyContainerFilters
  {
    public InventoryContainerType? InventoryContainerTypeID { get; set; }
  }
}

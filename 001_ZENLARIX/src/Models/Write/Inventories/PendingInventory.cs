using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Inventories
{
  /// <summary>
  /// Represents a pending inventory object and contains business logic for pending inventory entries
  /// </summary>
  public class PendingInventory : Inventory
  {
    /// <summary>
    /// validate pending inventory model object
    /// </summary>
    /// <returns></returns>
    protected override ValidationError ValidateInventoryModelInternal()
    {
      #region validation of empty values

      // Pending entries need only farming type, handler and container type; weights and plant
      // output may still be empty at this stage.
      if (
          this.FarmingTypeID == null || this.HandlerID== null || this.InventoryContainerTypeID== null
          )
      {
        return new ValidationError(Strings.ErrorMissingRequiredInput);
      }

      #endregion

      // Base inventory rules still apply after the pending-specific check.
      return base.ValidateInventoryModelInternal();
    }
  }
}

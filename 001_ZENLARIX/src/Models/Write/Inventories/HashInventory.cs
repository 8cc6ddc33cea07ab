/*
 * Adds hash-inventory validation in front of the base inventory checks and returns the first error
 * it finds.
 */
using BriteLor.Properties;

namespace ZENLARIX.Models.Write.Inventories
{
    public class HashInventory : Inventory
    {
        protected override ValidationError ValidateInventoryModelInternal()
        {
            if (!ProductTypeID.HasValue || !HandlerID.HasValue || !InventoryContainerTypeID.HasValue)
            {
                return new ValidationError(Strings.ErrorMissingRequiredInput);
            }
            // This check runs only when all three IDs are present, so a record missing both IDs
            // and tare reports the general error.
            if (!TareWeightLbs.HasValue)
            {
                return new ValidationError(Strings.ErrorMissingRequiredTare);
            }
            return base.ValidateInventoryModelInternal();
        }
    }
}

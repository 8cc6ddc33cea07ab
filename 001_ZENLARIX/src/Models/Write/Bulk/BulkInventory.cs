/*
 * Extends the shared inventory model with a link to its bulk record, a historic flag and a nested
 * information model. It validates that nested model as part of its own inventory checks.
 */
namespace ZENLARIX.Models.Write.Bulk;

public class BulkInventory : Inventories.Inventory
{
    private int bulkID;
    public int BulkID
    {
        get => this.bulkID;
        set => this.SetPropertyValue(ref this.bulkID, value, "BulkID");
    }

    private bool isHistoric;
    public bool IsHistoric
    {
        get => this.isHistoric;
        set => this.SetPropertyValue(ref this.isHistoric, value, "IsHistoric");
    }

    private BulkInventoryInformation bulkInventoryInformation;
    public BulkInventoryInformation BulkInventoryInformation
    {
        get => this.bulkInventoryInformation;
        set => this.SetPropertyValue(ref this.bulkInventoryInformation, value, "BulkInventoryInformation");
    }

    protected override ValidationError? ValidateInventoryModelInternal()
    {
        if (!this.ProductTypeID.HasValue || !this.FarmingTypeID.HasValue)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        // An error whose message is null, empty or whitespace counts as a pass. ValidateModel is
        // called a second time to return the failing result.
        if (!string.IsNullOrWhiteSpace(this.BulkInventoryInformation.ValidateModel()?.Message))
        {
            return this.BulkInventoryInformation.ValidateModel();
        }
        return base.ValidateInventoryModelInternal();
    }
}

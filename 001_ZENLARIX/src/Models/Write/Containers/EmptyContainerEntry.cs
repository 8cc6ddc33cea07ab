/*
 * Records counts of empty containers of one container type for a handler, site and crop year,
 * optionally tied to a plant. It adds no validation of its own, so the base EditableModel's checks
 * are the only ones that apply.
 */
namespace ZENLARIX.Models.Write.Containers;

public class EmptyContainerEntry : EditableModel
{
    private int id;
    public int ID
    {
        get => this.id;
        set => this.SetPropertyValue(ref this.id, value, "ID");
    }

    private int cropYear;
    public int CropYear
    {
        get => this.cropYear;
        set => this.SetPropertyValue(ref this.cropYear, value, "CropYear");
    }

    private int handlerID;
    public int HandlerID
    {
        get => this.handlerID;
        set => this.SetPropertyValue(ref this.handlerID, value, "HandlerID");
    }

    /// <summary>
    /// Despite the ID suffix in its name, this is typed as the InventoryContainerType enum, so it
    /// holds an enum member rather than a numeric key.
    /// </summary>
    private ZENLARIX.Models.InventoryContainerType inventoryContainerTypeID;
    public ZENLARIX.Models.InventoryContainerType InventoryContainerTypeID
    {
        get => this.inventoryContainerTypeID;
        set => this.SetPropertyValue(ref this.inventoryContainerTypeID, value, "InventoryContainerTypeID");
    }

    private int siteID;
    public int SiteID
    {
        get => this.siteID;
        set => this.SetPropertyValue(ref this.siteID, value, "SiteID");
    }

    private int? plantID;
    public int? PlantID
    {
        get => this.plantID;
        set => this.SetPropertyValue(ref this.plantID, value, "PlantID");
    }

    /// <summary>
    /// All four amounts are nullable, so an amount that was never entered stays null and can be
    /// told apart from an entered zero. Nothing here limits their sign or relates them to each
    /// other.
    /// </summary>
    private int? receivedAmount;
    public int? ReceivedAmount
    {
        get => this.receivedAmount;
        set => this.SetPropertyValue(ref this.receivedAmount, value, "ReceivedAmount");
    }

    private int? adjustedAmount;
    public int? AdjustedAmount
    {
        get => this.adjustedAmount;
        set => this.SetPropertyValue(ref this.adjustedAmount, value, "AdjustedAmount");
    }

    private int? returnedAmount;
    public int? ReturnedAmount
    {
        get => this.returnedAmount;
        set => this.SetPropertyValue(ref this.returnedAmount, value, "ReturnedAmount");
    }

    private int? transferredAmount;
    public int? TransferredAmount
    {
        get => this.transferredAmount;
        set => this.SetPropertyValue(ref this.transferredAmount, value, "TransferredAmount");
    }
}

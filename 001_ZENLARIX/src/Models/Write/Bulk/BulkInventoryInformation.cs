/*
 * Carries the crop year, optional previous inventory, trailer choice and free-text notes attached
 * to a bulk inventory, and that inventory's validation also checks this model.
 */
namespace ZENLARIX.Models.Write.Bulk;

public class BulkInventoryInformation : EditableModel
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

    private int? previousInventoryID;
    public int? PreviousInventoryID
    {
        get => this.previousInventoryID;
        set => this.SetPropertyValue(ref this.previousInventoryID, value, "PreviousInventoryID");
    }

    private ZENLARIX.Models.TrailerOptionType? trailer;
    public ZENLARIX.Models.TrailerOptionType? Trailer
    {
        get => this.trailer;
        set => this.SetPropertyValue(ref this.trailer, value, "Trailer");
    }

    /// <summary>
    /// Notes are not validated, so null or empty text is accepted.
    /// </summary>
    private string? notes;
    public string? Notes
    {
        get => this.notes;
        set => this.SetPropertyValue(ref this.notes, value, "Notes");
    }

    protected override ValidationError? ValidateModelInternal()
    {
        // Only the explicit NoInformation choice fails. The comparison is lifted over the nullable
        // enum, so a null Trailer does not equal it and passes on to the base checks.
        if (this.Trailer == TrailerOptionType.NoInformation)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        return base.ValidateModelInternal();
    }
}

/*
 * Describes one reason that can be given for a deletion, with a flag for whether more detail is
 * needed, and rejects a reason that has no description.
 */
namespace ZENLARIX.Models.Write.DeleteReasons;

public class DeleteReason : EditableModel
{
    private int id;
    public int ID
    {
        get => this.id;
        set => this.SetPropertyValue(ref id, value, "ID");
    }

    private string description;
    public string Description
    {
        get => this.description;
        set => this.SetPropertyValue(ref description, value, "Description");
    }

    private bool requiresAdditionalDetails;
    public bool RequiresAdditionalDetails
    {
        get => this.requiresAdditionalDetails;
        set => this.SetPropertyValue(ref requiresAdditionalDetails, value, "RequiresAdditionalDetails");
    }

    protected override ValidationError? ValidateModelInternal()
    {
        // Only null or empty text fails; a description made only of spaces passes this check.
        if (string.IsNullOrEmpty(this.Description))
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }

        return base.ValidateModelInternal();
    }
}

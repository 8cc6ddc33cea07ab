namespace ZENLARIX.Models;

/// <summary>
/// Base of the models sent to the server for saving. ValidateModel returns the first problem found,
/// or null when the model may be saved.
/// </summary>
public abstract class EditableModel : BaseModel
{
    public ValidationError ValidateModel() => ValidateModelInternal();

    protected virtual ValidationError ValidateModelInternal() => null;
}

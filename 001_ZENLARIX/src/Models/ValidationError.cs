namespace ZENLARIX.Models;

/// <summary>
/// The reason a model failed validation.
/// </summary>
public class ValidationError(string message)
{
    public string Message { get; } = message;
}

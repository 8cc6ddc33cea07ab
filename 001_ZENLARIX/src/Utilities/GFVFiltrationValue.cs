namespace ZENLARIX.Utilities;

/// <summary>
/// A grower and one of its fields chosen in a grower/field/variety filter.
/// </summary>
public class GFVFiltrationValue
{
    public int GrowerID { get; init; }
    public int FieldID { get; init; }
}

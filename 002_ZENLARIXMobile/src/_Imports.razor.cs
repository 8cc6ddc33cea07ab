namespace ZENLARIX.Mobile;

/// <summary>
/// Holds no members; it only needs to exist as a component type.
/// </summary>
public partial class _Imports :
	Microsoft.AspNetCore.Components.ComponentBase
{
}

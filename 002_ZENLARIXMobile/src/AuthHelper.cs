using ZENLARIX.Security;

namespace ZENLARIX.Mobile;

/// <summary>
/// Mobile version of AuthHelper. Permission checking is a no-op here.
/// </summary>
internal static class AuthHelper
{
    /// <summary>No-op for mobile — always returns the array unchanged.</summary>
    internal static Permission[] RequirePermissions(params Permission[] permissions) => permissions ?? [];
}

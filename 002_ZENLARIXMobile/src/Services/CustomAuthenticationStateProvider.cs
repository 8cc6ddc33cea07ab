/*
 * Builds the authentication state from Globals.User as role claims. When there is no user, it
 * returns an empty, unauthenticated principal. Administrators get every Permission name, and other
 * users get the permissions of all their roles.
 */
using ZENLARIX.Security;
using Microsoft.AspNetCore.Components.Authorization;
using System.Security.Claims;

namespace ZENLARIX.Mobile.Services;

internal class CustomAuthenticationStateProvider : AuthenticationStateProvider
{
    public override Task<AuthenticationState> GetAuthenticationStateAsync()
    {
        if (Globals.User is null)
            return Task.FromResult(new AuthenticationState(new ClaimsPrincipal()));

        List<Claim> claims = [];

        if (Globals.User.IsSuperAdministrator)
            claims.Add(new Claim(ClaimTypes.Role, "SUPER_ADMIN_ONLY"));

        if (Globals.User.IsAdministrator)
            claims.Add(new Claim(ClaimTypes.Role, "ADMIN_ONLY"));

        if (Globals.User.IsAdministrator || Globals.User.IsSuperAdministrator)
        {
            //They can use all permissions if they're an administrator or above
            foreach (Permission permission in Enum.GetValuesAsUnderlyingType<Permission>())
            {
                claims.Add(new Claim(ClaimTypes.Role, Enum.GetName(permission)));
            }
        }
        else
        {
            // A permission shared by several roles is added once per role, which produces
            // duplicate claims.
            foreach (Permission permission in Globals.User.UserRoles.SelectMany(v => v.Permissions))
            {
                claims.Add(new Claim(ClaimTypes.Role, Enum.GetName(permission)));
            }
        }

        // A non-null authentication type marks the identity as authenticated even when it carries
        // no claims.
        ClaimsIdentity identity = new(claims, "Custom Authentication");
        ClaimsPrincipal user = new(identity);

        return Task.FromResult(new AuthenticationState(user));
    }
}

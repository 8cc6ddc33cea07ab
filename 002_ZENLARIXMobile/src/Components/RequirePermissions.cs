/*
 * Shows either ChildContent or NotAuthorized, depending on whether Globals.User passes the checks
 * set through the parameters. OnParametersSet recomputes the authorized flag each time parameters
 * arrive. BuildRenderTree then reads that flag to pick which fragment to emit.
 */
using ZENLARIX.Security;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using System.Security.Claims;

namespace ZENLARIX.Mobile.Components;

public class RequirePermissions : ComponentBase
{
    [Parameter]
    public Permission[] Permissions { get; set; }
    [Parameter]
    public bool RequireAdmin { get; set; }
    [Parameter]
    public bool RequireSuperAdmin { get; set; }
    [Parameter]
    public RenderFragment ChildContent { get; set; }
    [Parameter]
    public RenderFragment NotAuthorized { get; set; }

    private AuthenticationState currentAuthenticationState;
    private bool authorized;
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (authorized)
        {
            builder.AddContent(0, ChildContent);
        }
        else
        {
            builder.AddContent(0, NotAuthorized);
        }
    }
    protected override bool ShouldRender()
    {
        return true;
    }
    protected override void OnParametersSet()
    {
        // RequireAdmin takes precedence: when it is true, RequireSuperAdmin is never consulted,
        // and either admin role is enough.
        if (RequireAdmin)
        {
            authorized = Globals.User.IsAdministrator || Globals.User.IsSuperAdministrator;
        }
        else
        {
            if (RequireSuperAdmin)
            {
                authorized = Globals.User.IsSuperAdministrator;
            }
            else
            {
                // A null or empty Permissions array grants access, and either admin role bypasses
                // the list. Otherwise every listed permission must pass, so two permissions with
                // one failing gives false.
                authorized = Permissions == null || Permissions.Count() == 0 || Globals.User.IsAdministrator || Globals.User.IsSuperAdministrator || Permissions.All(f => f.HasPermission(Globals.User));
            }
        }
    }
}

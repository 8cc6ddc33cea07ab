/*
 * Marks a class or method as needing a Permission; AllowMultiple lets several stack on one target.
 */
using System;

namespace ZENLARIX.Security;

[AttributeUsage(AttributeTargets.Class|AttributeTargets.Method, AllowMultiple = true)]
public class RequirePermissionAttribute : Attribute
{
    public Permission Permission { get; }

    public RequirePermissionAttribute(Permission permission)
    {
        Permission = permission;
    }
}

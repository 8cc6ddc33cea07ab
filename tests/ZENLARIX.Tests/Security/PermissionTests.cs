/*
 * Tests permission checks against a user's roles, and the name, category and description lookups
 * on Permission values.
 */
using ZENLARIX.Models.Read.Users;
using ZENLARIX.Security;

namespace ZENLARIX.Tests.Security;

public class PermissionTests
{
    /// <summary>
    /// Builds a user with one role per array, each role holding that array's permissions. Calling
    /// it with no arguments gives a user with no roles.
    /// </summary>
    private static User UserWith(params Permission[][] roles) => new()
    {
        UserRoles = roles.Select(p => new UserRole { Permissions = p }).ToList()
    };

    [Theory]
    [InlineData(Permission.EditLoads, true)]
    [InlineData(Permission.DeleteLoads, false)]
    public void HasPermission_ChecksEveryRoleOfTheUser(Permission permission, bool expected)
    {
        // EditLoads appears only in the second role, so a true result shows that every role is
        // searched. DeleteLoads appears in no role, and a user with no roles gets false.
        var user = UserWith([Permission.ViewLoads], [Permission.EditLoads, Permission.ViewLoads]);

        Assert.Equal(expected, permission.HasPermission(user));
        Assert.False(permission.HasPermission(UserWith()));
    }

    [Fact]
    public void DescribesAPermission()
    {
        Assert.Equal("View Growers", Permission.ViewGrowers.GetName());
        Assert.Equal("Data Maintenance", Permission.ViewGrowers.GetCategory());
        Assert.StartsWith("Permission to view growers", Permission.ViewGrowers.GetDescription());
        // A value cast straight from an int is expected to give an empty category rather than
        // throw.
        Assert.Equal("", ((Permission)9999).GetCategory());
    }
}

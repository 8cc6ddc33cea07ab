/*
 * Declares user role operations: reads defaulting to active roles, writable load by ID, save
 * returning an int, and delete with a DeleteInfo record.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
    public interface IUserRoleModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Users.UserRole>> Load(UserRoleFilters? filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Write.Users.UserRole> LoadWriteable(int userRoleID);

        Task<int> Save(Models.Write.Users.UserRole userRole);

        Task Delete(int userRoleID, DeleteInfo deleteInfo);
    }
}

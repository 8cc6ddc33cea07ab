/*
 * Declares user operations: reads defaulting to active users, writable load, save returning an
 * int, password change, retire, unretire and delete, plus reads and writes of the current user's
 * signature bytes and a read of the current user.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Write.Users;

namespace ZENLARIX.Api
{
    public interface IUserModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Users.User>> Load(UserFilters? filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<Models.Write.Users.User> LoadWriteable(int userID);

        Task<int> Save(Models.Write.Users.User user);

        Task ChangePassword(ChangePasswordInformation model);

        Task<byte[]> LoadSignatureForCurrentUser();

        Task SetSignatureForCurrentUser(byte[] encryptedSignature);

        Task Retire(int userID);

        Task Unretire(int userID);

        Task Delete(int userID, DeleteInfo deleteInfo);

        Task<Models.Read.Users.User> WhoAmI();
    }
}

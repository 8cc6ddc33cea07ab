/*
 * Declares delete reason calls: listing, loading an editable copy, saving and deleting by ID.
 */
using ZENLARIX.Models.Read.DeleteReasons;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IDeleteReasonModule : IApiAgreement
    {
        Task<IEnumerable<DeleteReason>> Load();
        Task<Models.Write.DeleteReasons.DeleteReason> LoadWriteable(int deleteReasonID);
        /// <summary>
        /// Save returns an int.
        /// </summary>
        Task<int> Save(Models.Write.DeleteReasons.DeleteReason model);

        Task Delete(int deleteReasonID);
    }
}

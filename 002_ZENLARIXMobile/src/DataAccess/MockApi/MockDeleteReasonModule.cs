/*
 * Answers delete-reason calls from memory: Load lists one reason that needs no extra details,
 * LoadWriteable gives a new blank model for any id, and Save reports 0 without storing anything.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Read.DeleteReasons;

namespace ZENLARIX.Mobile.DataAccess.MockApi
{
    public class MockDeleteReasonModule : IDeleteReasonModule, IApiAgreement
    {
        public Task Delete(int deleteReasonID)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<DeleteReason>> Load()
        {
            return Task.FromResult(DemoDeleteReasons.AsEnumerable());
        }
        public static List<DeleteReason> DemoDeleteReasons = new List<DeleteReason> { 
            new DeleteReason(){ Description = "Reason", RequiresAdditionalDetails = false } 
        };

        public Task<Models.Write.DeleteReasons.DeleteReason> LoadWriteable(int deleteReasonID)
        {
            return Task.FromResult(new Models.Write.DeleteReasons.DeleteReason());
        }

        /// <summary>
        /// The model is discarded, so a saved reason never appears in a following Load.
        /// </summary>
        public Task<int> Save(Models.Write.DeleteReasons.DeleteReason model)
        {
            return Task.FromResult(0);
        }
    }
}

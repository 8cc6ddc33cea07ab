/*
 * Declares one parameterless read that returns a sequence of table constant read models.
 */
namespace ZENLARIX.Api
{
    public interface ITableConstantModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.TableConstant>> Load();
    }
}

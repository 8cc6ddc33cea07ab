/*
 * Declares one report read returning USDA result models for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IUSDAReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.USDA.USDAResultsModel>> LoadUSDAResults(USDAReportingFilters filters);
    }
}

/*
 * Declares one report read returning daily facility summaries, a type nested inside the report
 * model, for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IDailyFacilitySummaryModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport.DailyFacilitySummary>> LoadDailyFacilitySummary(DailyFacilitySummaryFilters filters);
    }
}

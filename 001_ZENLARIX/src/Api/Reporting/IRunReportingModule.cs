/*
 * Declares run report reads: runs with load and bin details, runs with field ticket details and
 * processing details, all with run filters defaulting to null, plus daily air pollution control
 * processing with its own filter type, also defaulting to null.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IRunReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.RunDetailReport.RunWithLoadsAndBins>> LoadRunsWithLoadAndBinDetails(RunReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.RunSummaryReport.RunWithFieldTicketDetails>> LoadRunsWithFieldTicketDetails(RunReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.ProcessingDetailsReport.ProcessingDetails>> LoadProcessingDetails(RunReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.AirPollutionControlReport.AirPollutionControlReportModel>> LoadAirPollutionControlDailyProcessing(AirPollutionControlReportFilters? filters = null);
    }
}

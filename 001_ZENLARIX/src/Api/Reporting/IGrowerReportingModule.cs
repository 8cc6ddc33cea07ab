/*
 * Declares grower report reads: labels and contact information require filters, while the general
 * grower report's filters default to null.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IGrowerReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.GrowerLabelsReport.GrowerLabel>> LoadGrowerLabels(GrowerReportingFilters filters);

        Task<IEnumerable<ZENLARIX.Reporting.Models.Growers.GrowerModel>> LoadGrowerReporting(GrowerReportingFilters? filters = null);

        Task<IEnumerable<ZENLARIX.Reporting.Models.Growers.GrowerContactInformationModel>> LoadGrowerContactInformation(GrowerReportingFilters filters);
    }
}

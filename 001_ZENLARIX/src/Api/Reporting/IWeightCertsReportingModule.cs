/*
 * Declares one report read returning load weight certificate models for required filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IWeightCertsReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.LoadWeightCertModel>> LoadWeightCerts(WeightCertsReportFilters filters);
    }
}

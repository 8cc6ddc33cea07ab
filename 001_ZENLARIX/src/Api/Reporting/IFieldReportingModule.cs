/*
 * Declares field report reads: a parameterless load of legacy fields with plantings, and fields
 * with grower information for required filters.
 */
using ZENLARIX.Models.Read.Growers;

namespace ZENLARIX.Api.Reporting
{
    public interface IFieldReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport.FieldWithPlantings>> LoadLegacyFieldWithPlantingsForReporting();

        Task<IEnumerable<FieldsWithGrowerInformation>> LoadFieldsWithGrowerInformation(FieldReportingFilters filters);
    }
}

/*
 * Declares plant report reads: downtime with filters defaulting to null, a production report
 * returned as one model rather than a sequence, and bin-to-bulk rows. The last two require
 * filters.
 */
namespace ZENLARIX.Api.Reporting
{
    public interface IPlantReportingModule : IApiAgreement
    {
        Task<IEnumerable<ZENLARIX.Reporting.Models.Plant.PlantDowntimeModel>> LoadPlantDowntimeReporting(PlantReportingFilters? filters = null);

        Task<ZENLARIX.Reporting.Models.PlantProductionReport.PlantProductionReportModel> LoadPlantProduction(PlantReportingFilters filters);

        Task<IEnumerable<ZENLARIX.Reporting.Models.BinToBulkReport.BinToBulk>> LoadBinToBulk(PlantReportingFilters filters);
    }
}

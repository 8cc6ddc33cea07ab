namespace ZENLARIX.Reporting
{
    /// <summary>
    /// Lists plant production (one summary row): one object data source of
    /// PlantProductionReportModel rows.
    /// </summary>
    public class PlantProductionReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.PlantProductionReport.PlantProductionReportModel));
}

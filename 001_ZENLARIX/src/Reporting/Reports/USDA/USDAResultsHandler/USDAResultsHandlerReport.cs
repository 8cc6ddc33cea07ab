namespace ZENLARIX.Reporting.Reports.USDA.USDAResultsHandler
{
    /// <summary>
    /// Lists USDA results by handler: one object data source of USDAResultsModel rows.
    /// </summary>
    public class USDAResultsHandlerReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.USDA.USDAResultsModel));
}

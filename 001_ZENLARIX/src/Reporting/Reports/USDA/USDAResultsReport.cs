namespace ZENLARIX.Reporting.Reports.USDA
{
    /// <summary>
    /// Lists USDA results: one object data source of USDAResultsModel rows.
    /// </summary>
    public class USDAResultsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.USDA.USDAResultsModel));
}

namespace ZENLARIX.Reporting.Runs.RunDetails
{
    /// <summary>
    /// Lists runs with their loads and bins: one object data source of RunWithLoadsAndBins rows.
    /// </summary>
    public class RunDetailsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.RunDetailReport.RunWithLoadsAndBins));
}

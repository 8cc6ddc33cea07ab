namespace ZENLARIX.Reporting.Runs.ProcessingDetails
{
    /// <summary>
    /// Lists processing details by grower and field: one object data source of ProcessingDetails
    /// rows.
    /// </summary>
    public class ProcessingDetailsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.ProcessingDetailsReport.ProcessingDetails));
}

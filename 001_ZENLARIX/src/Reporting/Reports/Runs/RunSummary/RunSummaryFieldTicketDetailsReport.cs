namespace ZENLARIX.Reporting.Runs.RunSummary
{
    /// <summary>
    /// Lists runs with their field tickets: one object data source of RunWithFieldTicketDetails
    /// rows.
    /// </summary>
    public class RunSummaryFieldTicketDetailsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.RunSummaryReport.RunWithFieldTicketDetails));
}

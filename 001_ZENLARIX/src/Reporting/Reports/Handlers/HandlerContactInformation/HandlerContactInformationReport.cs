namespace ZENLARIX.Reporting.Handlers.HandlerContactInformation
{
    /// <summary>
    /// Lists handlers with their phone numbers and email addresses: one object data source of HandlerContactInformation rows.
    /// </summary>
    public class HandlerContactInformationReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.HandlerContactInformationReport.HandlerContactInformation));
}

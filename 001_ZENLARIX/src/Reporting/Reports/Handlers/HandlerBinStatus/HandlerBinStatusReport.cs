namespace ZENLARIX.Reporting.Handlers.HandlerBinStatus
{
    /// <summary>
    /// Lists empty container status by handler: one object data source of HandlerEmptyContainerStatus rows.
    /// </summary>
    public class HandlerBinStatusReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.HandlerBinStatusReport.HandlerEmptyContainerStatus));
}

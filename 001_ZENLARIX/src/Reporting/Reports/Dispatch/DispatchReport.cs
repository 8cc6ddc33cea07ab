namespace ZENLARIX.Reporting.Reports.Dispatch
{
    /// <summary>
    /// Lists dispatched loads: one object data source of DispatchModel rows.
    /// </summary>
    public class DispatchReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Dispatch.DispatchModel));
}

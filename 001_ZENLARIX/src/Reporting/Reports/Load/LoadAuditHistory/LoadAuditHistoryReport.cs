namespace ZENLARIX.Reporting.Load.LoadAuditHistory
{
    /// <summary>
    /// Lists the movement history of loads: one object data source of LoadMovementAuditRecord rows.
    /// </summary>
    public class LoadAuditHistoryReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.LoadAuditHistoryReport.LoadMovementAuditRecord));
}

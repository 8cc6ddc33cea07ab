namespace ZENLARIX.Reporting.Reports.TankLog
{
    /// <summary>
    /// Lists tank assignments: one object data source of TankAssignmentModel rows.
    /// </summary>
    public class TankLogReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.TankAssignmentModel));
}

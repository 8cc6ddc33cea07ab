namespace ZENLARIX.Reporting.Loads
{
    /// <summary>
    /// Lists deleted loads: one object data source of Load rows.
    /// </summary>
    public class DeletedLoadsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.DeletedLoadsReport.Load));
}

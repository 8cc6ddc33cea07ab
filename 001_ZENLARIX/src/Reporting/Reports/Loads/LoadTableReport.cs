namespace ZENLARIX.Reporting.Reports.Loads
{
    /// <summary>
    /// Lists loads in a table layout: one object data source of Load rows.
    /// </summary>
    public class LoadTableReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Load));
}

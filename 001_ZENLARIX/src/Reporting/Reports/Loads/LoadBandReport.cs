namespace ZENLARIX.Reporting.Reports.Loads
{
    /// <summary>
    /// Lists loads in a band layout: one object data source of Load rows.
    /// </summary>
    public class LoadBandReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Load));
}

namespace ZENLARIX.Reporting.Reports.Growers.GrowerList
{
    /// <summary>
    /// Lists the grower list: one object data source of GrowerModel rows.
    /// </summary>
    public class GrowerListReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Growers.GrowerModel));
}

namespace ZENLARIX.Reporting.Growers.GrowerLabels
{
    /// <summary>
    /// Lists grower mailing labels: one object data source of GrowerLabel rows.
    /// </summary>
    public class GrowerLabelsReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.GrowerLabelsReport.GrowerLabel));
}

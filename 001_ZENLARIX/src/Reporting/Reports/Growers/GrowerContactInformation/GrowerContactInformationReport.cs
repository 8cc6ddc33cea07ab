namespace ZENLARIX.Reporting.Reports.Growers.GrowerContactInformation
{
    /// <summary>
    /// Lists growers with their phone numbers and email addresses: one object data source of
    /// GrowerContactInformationModel rows.
    /// </summary>
    public class GrowerContactInformationReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Growers.GrowerContactInformationModel));
}

namespace ZENLARIX.Reporting.Growers.GrowerFieldsWithoutWebUsers
{
    /// <summary>
    /// Lists growers with the fields no online user is linked to: one object data source of
    /// GrowerFields rows.
    /// </summary>
    public class GrowerFieldsWithoutWebUsersReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.GrowerFieldsWithoutWebUsersReport.GrowerFields));
}

namespace ZENLARIX.Reporting.Reports.Growers.GrowerFieldsWithWebUsers
{
    /// <summary>
    /// Lists online users with the grower fields they are linked to: one object data source of
    /// GrowerFieldsWithWebUsersListModel rows.
    /// </summary>
    public class GrowerFieldsWithWebUsersReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Growers.GrowerFields.GrowerFieldsWithWebUsersListModel));
}

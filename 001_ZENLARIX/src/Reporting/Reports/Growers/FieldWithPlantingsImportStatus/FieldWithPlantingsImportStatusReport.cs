namespace ZENLARIX.Reporting.Growers.FieldWithPlantingsImportStatus
{
    /// <summary>
    /// Lists legacy fields with their plantings: one object data source of FieldWithPlantings rows.
    /// </summary>
    public class FieldWithPlantingsImportStatusReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.FieldWithPlantingsImportStatusReport.FieldWithPlantings));
}

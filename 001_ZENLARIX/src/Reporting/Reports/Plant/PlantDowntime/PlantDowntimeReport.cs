namespace ZENLARIX.Reporting
{
    /// <summary>
    /// Lists plant downtime: one object data source of PlantDowntimeModel rows.
    /// </summary>
    public class PlantDowntimeReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Plant.PlantDowntimeModel));
}

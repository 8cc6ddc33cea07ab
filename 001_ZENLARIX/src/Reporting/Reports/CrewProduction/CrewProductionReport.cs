namespace ZENLARIX.Reporting.CrewProduction
{
    /// <summary>
    /// Lists crew production, one row per shift: one object data source of CrewProductionShift
    /// rows.
    /// </summary>
    public class CrewProductionReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.CrewProduction.CrewProductionShift));
}

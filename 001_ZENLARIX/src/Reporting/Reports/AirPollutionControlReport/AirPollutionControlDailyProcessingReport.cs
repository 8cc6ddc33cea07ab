namespace ZENLARIX.Reporting.AirPollutionControlReport
{
    /// <summary>
    /// Lists air pollution control figures, one row per processing day: one object data source of
    /// AirPollutionControlReportModel rows.
    /// </summary>
    public class AirPollutionControlDailyProcessingReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.AirPollutionControlReport.AirPollutionControlReportModel));
}

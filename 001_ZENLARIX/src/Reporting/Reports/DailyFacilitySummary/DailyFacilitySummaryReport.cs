namespace ZENLARIX.Reporting.DailyFacilitySummary
{
    /// <summary>
    /// Lists the daily facility summary, one row per day: one object data source of
    /// DailyFacilitySummary rows.
    /// </summary>
    public class DailyFacilitySummaryReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.DailyFacilitySummary.DailyFacilitySummaryReport.DailyFacilitySummary));
}

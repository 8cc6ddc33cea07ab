namespace ZENLARIX.Reporting.Reports.Trailers.PredeterminedTrailerTares
{
    /// <summary>
    /// Lists predetermined trailer tares (the handler adds the VehicleIdentifier and
    /// AlternateVehicleIdentifier parameters): one object data source of TrailerReportModel rows.
    /// </summary>
    public class PredeterminedTrailerTaresReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Trailers.TrailerReportModel));
}

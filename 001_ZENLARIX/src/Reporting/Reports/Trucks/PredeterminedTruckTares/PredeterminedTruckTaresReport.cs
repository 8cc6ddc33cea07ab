namespace ZENLARIX.Reporting.Reports.Trucks.PredeterminedTruckTares
{
    /// <summary>
    /// Lists predetermined truck tares (the handler adds the VehicleIdentifier and
    /// AlternateVehicleIdentifier parameters): one object data source of TruckReportModel rows.
    /// </summary>
    public class PredeterminedTruckTaresReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Truck.TruckReportModel));
}

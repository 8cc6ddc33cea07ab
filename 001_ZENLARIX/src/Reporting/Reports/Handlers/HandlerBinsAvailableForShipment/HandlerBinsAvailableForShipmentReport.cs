namespace ZENLARIX.Reporting.Reports.Handlers.HandlerBinsAvailableForShipment
{
    /// <summary>
    /// Lists bins and bulks that can ship to a handler: one object data source of HandlerBinsAvailableForShipmentModel rows.
    /// </summary>
    public class HandlerBinsAvailableForShipmentReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.Handlers.HandlerBinsAvailableForShipmentModel));
}

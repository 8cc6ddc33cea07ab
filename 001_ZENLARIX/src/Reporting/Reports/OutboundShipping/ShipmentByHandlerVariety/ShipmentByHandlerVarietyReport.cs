namespace ZENLARIX.Reporting.Reports.OutboundShipping.ShipmentByHandlerVariety
{
    /// <summary>
    /// Lists shipments by handler and variety: one object data source of ShipmentByHandlerVarietyModel rows.
    /// </summary>
    public class ShipmentByHandlerVarietyReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.OutboundShipments.ShipmentByHandlerVarietyModel));
}

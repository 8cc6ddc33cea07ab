namespace ZENLARIX.Reporting.OutboundShipping.OutboundShipmentsByHandler
{
    /// <summary>
    /// Lists outbound shipments by handler: one object data source of OutboundShipmentByHandler rows.
    /// </summary>
    public class OutboundShipmentsByHandlerReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.OutboundShipmentsByHandlerReport.OutboundShipmentByHandler));
}

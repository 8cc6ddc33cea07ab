using Telerik.Reporting;

namespace ZENLARIX.Reporting.OutboundShipmentTagReport
{
    /// <summary>
    /// An outbound shipment tag, printed as a print job: the handler sets the report's DataSource
    /// to the loaded OutboundShipment.
    /// </summary>
    public class OutboundShipmentTag : Report;
}

using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.OutboundShipment
{
    /// <summary>
    /// An outbound shipment summary, printed as a print job: the handler sets the report's
    /// DataSource to the loaded OutboundShipment; it fills the Logo parameter.
    /// </summary>
    public class OutboundShipmentReport : Report
    {
        public OutboundShipmentReport()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
        }
    }
}

using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.OutboundShippingManifest
{
    /// <summary>
    /// An outbound shipping manifest, printed as a print job: the handler sets the report's
    /// DataSource to the loaded OutboundShippingManifestWithInventory; it fills the Logo parameter.
    /// </summary>
    public class OutboundShippingManifestReport : Report
    {
        public OutboundShippingManifestReport()
        {
            ReportParameters.Add("Logo", ReportParameterType.String, null);
        }
    }
}

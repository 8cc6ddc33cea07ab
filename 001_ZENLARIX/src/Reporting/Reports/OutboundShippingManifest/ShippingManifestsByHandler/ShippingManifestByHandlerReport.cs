namespace ZENLARIX.Reporting.OutboundShippingManifest
{
    /// <summary>
    /// Lists shipping manifests by handler: one object data source of OutboundShippingManifestsByHandler rows.
    /// </summary>
    public class ShippingManifestByHandlerReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.ShippingManifestsByHandlerReport.OutboundShippingManifestsByHandler));
}

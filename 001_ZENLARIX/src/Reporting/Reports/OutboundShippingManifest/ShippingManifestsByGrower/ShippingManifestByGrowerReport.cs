namespace ZENLARIX.Reporting.OutboundShippingManifest
{
    /// <summary>
    /// Lists shipping manifests by grower: one object data source of
    /// OutboundShippingManifestsByHandler rows.
    /// </summary>
    public class ShippingManifestByGrowerReport() : ObjectDataSourceReport(typeof(ZENLARIX.Reporting.Models.ShippingManifestsByHandlerReport.OutboundShippingManifestsByHandler));
}

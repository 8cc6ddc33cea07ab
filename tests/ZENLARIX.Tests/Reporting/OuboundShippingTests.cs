/*
 * Checks the outbound shipments by handler report against the options from its declared filter
 * samples.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.OuboundShipping.OutboundShipmentsByHandler;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

/// <summary>The report folder is spelled "OuboundShipping".</summary>
public class OuboundShippingTests
{
    /// <summary>
    /// The range must be the single From–To span, March 1 to March 31, 2024, together with site 2
    /// and handler 9.
    /// </summary>
    [Fact]
    public Task OutboundShipmentsByHandlerForCropYearSiteDatesAndHandler() => Check(typeof(OutboundShipmentsByHandlerReportHandler),
        (IOutboundShippingReportingModule m, OutboundShippingManifestReportingFilters f) => m.LoadOutboundShipmentsForReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Range(f.DateRanges) && Ids(f.HandlerIDs, HandlerId));
}

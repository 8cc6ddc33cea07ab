/*
 * Checks the shipment by handler and variety report against the options from its declared filter
 * samples.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.OutboundShipping.ShipmentByHandlerVariety;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class OutboundShippingTests
{
    /// <summary>
    /// Crop year, site, handler, variety, date range, grower/field pair and tag must all appear
    /// with their sample values.
    /// </summary>
    [Fact]
    public Task ShipmentByHandlerVarietyForEveryDeclaredFilter() => Check(typeof(ShipmentByHandlerVarietyReportHandler),
        (IOutboundShippingReportingModule m, OutboundShippingManifestReportingFilters f) => m.LoadShipmentByHandlerVariety(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.HandlerIDs, HandlerId) && Ids(f.StaticVarietyIDs, VarietyId) && Range(f.DateRanges) && Gfv(f.GFVs) && Tags(f.TagFilters));
}

/*
 * Tests the shipping manifest reports. The two list reports go through Check against one loader,
 * and the single manifest is a print job over the OutboundShipmentTests module.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports.OutboundShippingManifest;
using ZENLARIX.Reporting.Reports.OutboundShippingManifest.ShippingManifestsByGrower;
using ZENLARIX.Reporting.Reports.OutboundShippingManifest.ShippingManifestsByHandler;
using static ZENLARIX.Tests.Reporting.OutboundShipmentTests;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class OutboundShippingManifestTests
{
    /// <summary>
    /// Both list reports use the by-handler loader. No ReportKit sample carries a hash status, so
    /// NonHash must come from this handler itself, while Inshell comes from the ProductTypeFilter
    /// sample.
    /// </summary>
    [Fact]
    public Task ByGrowerForEveryDeclaredFilterAndNonHashManifests() => Check(typeof(ShippingManifestByGrowerReportHandler),
        (IOutboundShippingReportingModule m, OutboundShippingManifestReportingFilters f) => m.LoadOutboundShippingManifestsByHandlerForReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.HandlerIDs, HandlerId) && Range(f.DateRanges) && Tags(f.TagFilters) && Ids(f.StaticVarietyIDs, VarietyId)
            && Gfv(f.GFVs) && Ids(f.ScaleIDs, ScaleId) && f.ProductType == ProductType.Inshell && f.HashStatus == HashStatus.NonHash);

    /// <summary>
    /// This one requires all hash statuses and no product type, with every other option the same as
    /// the by-grower report.
    /// </summary>
    [Fact]
    public Task ByHandlerForEveryDeclaredFilterAndAllManifests() => Check(typeof(ShippingManifestByHandlerReportHandler),
        (IOutboundShippingReportingModule m, OutboundShippingManifestReportingFilters f) => m.LoadOutboundShippingManifestsByHandlerForReporting(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.HandlerIDs, HandlerId) && Range(f.DateRanges) && Tags(f.TagFilters) && Ids(f.StaticVarietyIDs, VarietyId)
            && Gfv(f.GFVs) && Ids(f.ScaleIDs, ScaleId) && f.ProductType == null && f.HashStatus == HashStatus.All);

    [Fact]
    public async Task ManifestBindsTheManifestWithItsInventoriesTruckingAndLogo()
    {
        // The manifest ID and crop year are passed to the constructor after the providers.
        var report = await Build(typeof(OutboundShippingManifestReportHandler), [Shipping()], ManifestId, Year).GenerateReport("Manifest");

        var manifest = Assert.IsType<OutboundShippingManifestWithInventory>(report.DataSource);
        // "Yard", the inventory and "Haul Co" come from the Shipping module, so the manifest must
        // keep its inventories and trucking information.
        Assert.Equal((ManifestId, "Yard", InventoryId, "Haul Co"), (manifest.ID, manifest.ShippedFrom, Assert.Single(manifest.Inventories).ID, manifest.TruckingInformation.CarrierName));
        Assert.Equal("logo.png", report.ReportParameters["Logo"].Value);
    }
}

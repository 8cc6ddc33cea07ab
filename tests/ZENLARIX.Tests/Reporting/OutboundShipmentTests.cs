using System.Text.Json;
using BriteLor.Utilities;
using NSubstitute;
using ZENLARIX.Api;
using ZENLARIX.Models.Read.Identities;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Reporting.Reports.OutboundShipment;
using static ZENLARIX.Tests.Reporting.ReportKit;
using Shipment = ZENLARIX.Reporting.Models.OutboundShipment;

namespace ZENLARIX.Tests.Reporting;

public class OutboundShipmentTests
{
    public const int ShipmentId = 31, ManifestId = 41, InventoryId = 51, DriverPhotoId = 77;

    /// <summary>Shipment 31, trucked by Haul Co with driver photo 77, carrying manifest 41 with inventory 51.</summary>
    public static IOutboundShippingModule Shipping()
    {
        var module = Substitute.For<IOutboundShippingModule>();
        // The shipment is returned only for its ID together with ReportKit's Year. Any other
        // arguments fall back to the substitute's default result.
        module.LoadOutboundShipment(ShipmentId, Year).Returns(new OutboundShipment
        {
            ID = ShipmentId, CropYear = Year, SiteDescription = "Main",
            OutboundShipmentTruckingInformation = new() { CarrierName = "Haul Co", CarrierLocation = new Location { AddressLine1 = "1 Road" }, CurrentDriverPhotoID = DriverPhotoId },
        });
        var manifest = new OutboundShippingManifestDetailed { ID = ManifestId, OutboundShipmentID = ShipmentId, CropYear = Year, ShippedFrom = "Yard", Inventories = [new Inventory { ID = InventoryId, InventoryContainerTypeID = (int)ZENLARIX.Models.InventoryContainerType.WoodBin }] };
        // The manifest list is returned only when the filter names this shipment and year. The
        // manifest can also be loaded on its own by ID and year.
        module.LoadOutboundShippingManifestsDetailed(Arg.Is<OutboundShippingManifestFilters>(f => f.OutboundShipmentID == ShipmentId && f.CropYear == Year)).Returns([manifest]);
        module.LoadOutboundShippingManifestDetailed(ManifestId, Year).Returns(manifest);
        return module;
    }

    /// <summary>The shipment with its manifests, their inventories and the shared trucking information.</summary>
    public static Shipment AssertShipment(object dataSource)
    {
        var shipment = Assert.IsType<Shipment>(dataSource);
        var manifest = Assert.Single(shipment.OutboundShippingManifests);
        // One tuple compare checks the shipment, manifest and inventory IDs together with their
        // site and shipped-from text.
        Assert.Equal((ShipmentId, "Main", ManifestId, "Yard", InventoryId), (shipment.ID, shipment.SiteDescription, manifest.ID, manifest.ShippedFrom, Assert.Single(manifest.Inventories).ID));
        // CarrierAddressLine1 is expected to carry the carrier location's first address line.
        Assert.Equal(("Haul Co", "1 Road"), (shipment.OutboundShipmentTruckingInformation.CarrierName, shipment.OutboundShipmentTruckingInformation.CarrierAddressLine1));
        // Same checks reference identity: the manifest must hold the very object the shipment
        // holds, not an equal copy.
        Assert.Same(shipment.OutboundShipmentTruckingInformation, manifest.TruckingInformation);
        return shipment;
    }

    [Fact]
    public async Task SummaryBindsTheShipmentWithTheDecryptedDriverPhotoAndTheLogo()
    {
        var media = Substitute.For<IMediaModule>();
        // The media module returns the image bytes in their stored form: serialized to JSON,
        // encrypted with CryptoSecurity, then Base64-decoded. The report must reverse those steps
        // to produce the original three bytes.
        media.LoadDriverImage(DriverPhotoId).Returns(Convert.FromBase64String(CryptoSecurity.SymmetricEncrypt(JsonSerializer.Serialize(new byte[] { 1, 2, 3 }), "")));

        // Build receives the handler type, the module substitutes, the shipment ID and the year,
        // and then generates the report named "Shipment".
        var report = await Build(typeof(OutboundShipmentReportHandler), [Shipping(), media], ShipmentId, Year).GenerateReport("Shipment");

        Assert.Equal([1, 2, 3], AssertShipment(report.DataSource).OutboundShipmentTruckingInformation.DriverImage);
        Assert.Equal("logo.png", report.ReportParameters["Logo"].Value);
    }
}

/*
 * Builds two shipment shapes, each with one organic kernel manifest, and checks that both report
 * FarmingTypes as the Organic value's enum description.
 */
using BriteLor.Utilities;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.OutboundShipping;

namespace ZENLARIX.Tests.Models;

public class OutboundShipmentSummaryTests
{
    [Fact]
    public void FarmingTypes_ListTheManifestsFarmingTypes()
    {
        var organic = FarmingType.Organic.GetEnumDescription();
        var withManifests = new OutboundShipmentWithManifests { OutboundShippingManifests = [new OutboundShippingManifest { ProductTypeID = ProductType.Kernel, FarmingTypeID = FarmingType.Organic }] };
        var withInventory = new OutboundShipmentWithManifestsAndInventory { OutboundShippingManifests = [new OutboundShippingManifestWithInventory { ProductTypeID = ProductType.Kernel, FarmingTypeID = FarmingType.Organic }] };

        // A single tuple comparison checks both shapes at once, and a failure shows both values.
        Assert.Equal((organic, organic), (withManifests.FarmingTypes, withInventory.FarmingTypes));
    }
}

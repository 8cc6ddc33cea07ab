
/*
 * Print job kinds, numbered one to twenty-four without gaps and with no zero member. Load tags
 * come in several variants, and weight certs cover loads, vehicle tares and bins.
 */
namespace ZENLARIX.Models;
public enum PrintJob : int
{
    TestReport = 1,
    LoadTag = 2,
    OutboundShipmentTag = 3,
    OutboundShipmentSummary = 4,
    OutboundShipmentManifest = 5,
    BulkTag = 6,
    SiteTransferTag = 7,
    BinTag = 8,
    LoadWeightCert = 9,
    VehicleTareWeightCert = 10,
    BinWeightCert = 11,
    LoadTagStockpileStaging = 12,
    LoadTagStockpileLocation = 13,
    LoadTagPlantStaging = 14,
    LoadTagOtherStaging = 15,
    DeliveryReceipt = 16,
    TankAssignmentTag = 17,
    PreEntryTag = 18,
    DispatchTag = 19,
    AnomalyTag = 20,
    PendingTruckTag = 21,
    Invoice = 22,
    HashTare = 23,
    HashInventory = 24
}

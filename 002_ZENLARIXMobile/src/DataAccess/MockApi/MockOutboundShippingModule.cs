/*
 * Serves fixed in-memory sample data in place of the outbound shipping API, so screens that list
 * shipments, manifests, inventory and trucks can run without a server. The sample records live in
 * public static lists that are built once, when the type is first used. The read methods hand
 * those lists back through completed tasks and mostly ignore their ID, crop year and filter
 * arguments. Methods such as attach, delete and validation save complete at once and change
 * nothing, so reloading afterwards shows the same data. Because the lists are static, every
 * instance and any code that edits them share the same records.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Models.Write.Bulk;
using ZENLARIX.Reporting.Models;
using Inventory = ZENLARIX.Models.Read.Inventories.Inventory;
using OutboundShipment = ZENLARIX.Models.Read.OutboundShipping.OutboundShipment;
using OutboundShipmentTruckingInformation = ZENLARIX.Models.Read.OutboundShipping.OutboundShipmentTruckingInformation;

namespace ZENLARIX.Mobile.DataAccess.MockApi;
/// <summary>
/// Implements IOutboundShippingModule, so code written against that interface can use it in place
/// of the real module and receive sample data.
/// </summary>
public class MockOutboundShippingModule : IOutboundShippingModule
{
    /// <summary>
    /// Shared weights in pounds for the demo shipments and inventory. Net equals gross minus tare
    /// (1000 − 1 = 999), so screens showing all three values read consistently.
    /// </summary>
    private const int DemoGrossWeight = 1000;
    private const int DemoTareWeight = 1;
    private const int DemoNetWeight = 999;

    /// <summary>
    /// Three shipments with IDs 1 to 3, each with one manifest and the AwaitingTruck status.
    /// LoadOutboundShipmentsWithManifests filters this list by ID. DateTime.Now is read during
    /// static initialization, so the timestamps stay at the moment the type was first touched and
    /// do not advance on later calls.
    /// </summary>
    public static List<OutboundShipmentWithManifests> DemoOutboundShipmentsWithManifests = new()
    {
        new OutboundShipmentWithManifests
        {
            ID = 1,
            OutboundShippingManifests = new List<OutboundShippingManifest>
            {
                new OutboundShippingManifest()
                {
                    GrowerName = "Demo Grower",
                    HandlerName = "Demo Handler",
                    InventoryCount = 0
                }
            },
            CreatedDateTime = DateTime.Now,
            LoadedDTS = DateTime.Now,
            Status = OutboundShipmentStatus.AwaitingTruck,
            OutboundShipmentTruckingInformation = new()
            {
                GrossWeightLbs = DemoGrossWeight,
                TareWeightLbs = DemoTareWeight,
                NetWeightLbs = DemoNetWeight
            }
        },
        new OutboundShipmentWithManifests
        {
            ID = 2,
            OutboundShippingManifests = new List<OutboundShippingManifest>
            {
                new OutboundShippingManifest()
                {
                    GrowerName = "Demo Grower",
                    HandlerName = "Demo Handler",
                    InventoryCount = 0
                }
            },
            CreatedDateTime = DateTime.Now,
            LoadedDTS = DateTime.Now,
            Status = OutboundShipmentStatus.AwaitingTruck,
            OutboundShipmentTruckingInformation = new()
            {
                GrossWeightLbs = DemoGrossWeight,
                TareWeightLbs = DemoTareWeight,
                NetWeightLbs = DemoNetWeight
            }
        },
        new OutboundShipmentWithManifests
        {
            ID = 3,
            OutboundShippingManifests = new List<OutboundShippingManifest>
            {
                new OutboundShippingManifest()
                {
                    GrowerName = "Demo Grower",
                    HandlerName = "Demo Handler",
                    InventoryCount = 0
                }
            },
            CreatedDateTime = DateTime.Now,
            LoadedDTS = DateTime.Now,
            Status = OutboundShipmentStatus.AwaitingTruck,
            OutboundShipmentTruckingInformation = new()
            {
                GrossWeightLbs = DemoGrossWeight,
                TareWeightLbs = DemoTareWeight,
                NetWeightLbs = DemoNetWeight

            }
        },
    };

    /// <summary>
    /// The single shipment that LoadOutboundShipment returns for any requested ID and crop year.
    /// Both CropYear values take the clock's year at initialization.
    /// </summary>
    public static List<OutboundShipment> DemoOutboundShipments = new()
    {
        new OutboundShipment()
        {
            ID = 1,
            OutboundShipmentTruckingInformation = new()
            {
                ID = 1,
                CropYear = DateTime.Now.Year,
                WeightCertNumber = "123145"
            },
            CropYear = DateTime.Now.Year,
            CreatedDateTime = DateTime.Now,
            SiteID = 1,
            SiteDescription = "Site",
            IsBulk = false,
            IsLiveBulkShipment = false,

        }
    };

    /// <summary>
    /// The truck record handed out as unassigned trucking information. Its gross of 10000 and net
    /// of 5000 lbs are set directly rather than taken from the shared demo weights, and no tare is
    /// given.
    /// </summary>
    public static List<OutboundShipmentTruckingInformation> DemoShipmentTruckingInformation = new()
    {
        new OutboundShipmentTruckingInformation()
        {
            ID = 1,
            CropYear = DateTime.Now.Year,
            CarrierName = "Carrier 1",
            DriverName = "Driver 1",
            TruckMarkedNumber = "1A",
            GrossWeightLbs = 10000,
            NetWeightLbs = 5000,
            WeightCertNumber = "123465"
        }
    };

    /// <summary>
    /// This inventory list is returned both as attached to a shipment and as available for one, so
    /// both screens show the same wood bin.
    /// </summary>
    public static List<Inventory> DemoInventories = new List<Inventory>()
    {
        new Inventory()
        {
            // Same sample item as in the detailed manifest below. Keep the two in step.
            ID = 1,
            DisplayID = "00001",
            GrowerID = 1,
            GrowerName = "Grower 1",
            FieldID = 1,
            FieldName = "Field 1",
            StaticVarietyID = 1,
            VarietyDescription = "NONPAREIL",
            ProductTypeID = ProductType.Inshell,
            FarmingTypeID = FarmingType.Conventional,
            HandlerID = 1,
            HandlerName = "Handler 1",
            OutboundShippingManifestNumber = "10",
            GrossWeightLbs = DemoGrossWeight,
            TareWeightLbs = DemoTareWeight,
            NetWeightLbs = DemoNetWeight,
            InventoryContainerTypeID = (int)InventoryContainerType.WoodBin
        }
    };

    /// <summary>
    /// Its Inventories list and Inventory object are built separately from DemoInventories, so
    /// editing an item in one list does not change the other.
    /// </summary>
    public static List<OutboundShippingManifestDetailed> DemoOutboundShippingManifestDetailed = new()
    {
        new OutboundShippingManifestDetailed()
        {
            ID = 1,
            CropYear = DateTime.Now.Year,
            ManifestNumber = "010",
            GrowerName = "Grower 1",
            Inventories = new List<Inventory>()
            {
                new Inventory()
                {
                    ID = 1,
                    DisplayID = "00001",
                    GrowerID = 1,
                    GrowerName = "Grower 1",
                    FieldID = 1,
                    FieldName = "Field 1",
                    StaticVarietyID = 1,
                    VarietyDescription = "NONPAREIL",
                    ProductTypeID = ProductType.Inshell,
                    FarmingTypeID = FarmingType.Conventional,
                    HandlerID = 1,
                    HandlerName = "Handler 1",
                    OutboundShippingManifestNumber = "10",
                    GrossWeightLbs = DemoGrossWeight,
                    TareWeightLbs = DemoTareWeight,
                    NetWeightLbs = DemoNetWeight,
                    InventoryContainerTypeID = (int)InventoryContainerType.WoodBin
                }
            }
        }
    };

    /// <summary>
    /// Completes immediately without linking anything, so a following load still returns the same
    /// unchanged sample shipment and truck lists.
    /// </summary>
    public Task AttachTruckToShipment(int outboundShipmentID, int outboundShipmentTruckingInformationID, int cropYear)
    {
        return Task.CompletedTask;
    }

    public Task<int> CreateBulkShipment(BulkShipment bulkShipment)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Completes without removing anything, so DemoOutboundShipmentsWithManifests keeps all three
    /// entries.
    /// </summary>
    public Task Delete(int outboundShipmentID, int cropYear, DeleteInfo deleteInfo)
    {
        return Task.CompletedTask;
    }

    public Task DeleteOutboundShippingTruckingInformation(int outboundShipmentTruckingInformationID, int cropYear, DeleteInfo deleteInfo)
    {
        throw new NotImplementedException();
    }

    public Task DetachShipmentFromTruck(int outboundShipmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Ignores both arguments and returns the whole DemoInventories list. AsEnumerable only retypes
    /// the list, so a caller that casts it back to List can change the shared sample data.
    /// </summary>
    public Task<IEnumerable<Inventory>> LoadInventoryAttachedToOutboundShipment(int outboundShipmentID, int cropYear)
    {
        return Task.FromResult(DemoInventories.AsEnumerable());
    }

    /// <summary>
    /// Ignores filters, whether null or not, and yields the same list as the attached-inventory
    /// load.
    /// </summary>
    public Task<IEnumerable<Inventory>> LoadInventoryAvailableForOutboundShipment(InventoryFilters? filters = null)
    {
        return Task.FromResult(DemoInventories.AsEnumerable());
    }

    /// <summary>
    /// Returns the same first sample object for any ID and crop year, so changes a caller makes to
    /// it persist into later calls.
    /// </summary>
    public Task<OutboundShipment> LoadOutboundShipment(int outboundShipmentID, int cropYear)
    {
        return Task.FromResult(DemoOutboundShipments[0]);
    }

    public Task<ZENLARIX.Models.Write.OutboundShipping.OutboundShipment> LoadOutboundShipmentForEdit(int outboundShipmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<ZENLARIX.Models.Read.OutboundShipping.OutboundShipment>> LoadOutboundShipments(OutboundShipmentFilters? filters = null)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<OutboundShipmentWithManifests>> LoadOutboundShipmentsWithManifests(OutboundShipmentFilters? filters = null)
    {
        // The null-conditional yields null when filters is null, and null == true is false. So a
        // missing filter object, or one without an ID, falls through to returning all three
        // shipments.
        if (filters?.ID.HasValue == true)
        {
            // Where is deferred and captures filters, so the ID comparison runs only when the
            // caller enumerates. For example, ID 2 yields the second shipment, while ID 7 yields
            // an empty sequence rather than an error.
            return Task.FromResult(DemoOutboundShipmentsWithManifests.Where(x => x.ID == filters.ID).AsEnumerable());
        }

        // Hands back the shared list itself, typed as a sequence, with no copy taken.
        return Task.FromResult(DemoOutboundShipmentsWithManifests.AsEnumerable());
    }

    public Task<ZENLARIX.Models.Write.OutboundShipping.OutboundShipmentTruckingInformation> LoadOutboundShipmentTruckingInformationForEdit(int outboundShipmentTruckingInformationID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<OutboundShipmentWithManifests> LoadOutboundShipmentWithManifests(int outboundShipmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<OutboundShipmentWithManifestsAndInventory> LoadOutboundShipmentWithManifestsAndInventory(int outboundShipmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<OutboundShippingManifestDetailed> LoadOutboundShippingManifestDetailed(int shippingManifestID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<OutboundShippingManifest>> LoadOutboundShippingManifests(OutboundShippingManifestFilters? filters = null)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<OutboundShippingManifestDetailed>> LoadOutboundShippingManifestsDetailed(OutboundShippingManifestFilters? filters = null)
    {
        // Ignores filters and returns the single detailed manifest, whose manifest number is
        // "010".
        return Task.FromResult(DemoOutboundShippingManifestDetailed.AsEnumerable());
    }

    public Task<PendingTruckTagModel> LoadPendingOutboundShipmentTruckingInformationTag(int pendingOutboundShipmentTruckingInformationID)
    {
        throw new NotImplementedException();
    }

    public Task<IEnumerable<OutboundShipmentTruckingInformation>> LoadUnassignedOutboundShipmentTruckingInformation(OutboundShipmentTruckingInformationFilters? filters = null)
    {
        // Returns the one sample truck for any filters, including null.
        return Task.FromResult(DemoShipmentTruckingInformation.AsEnumerable());
    }

    public Task SaveDepartingOutboundShipmentTruckingInformation(ZENLARIX.Models.Write.OutboundShipping.OutboundShipmentDepartingTruckingInformation model)
    {
        throw new NotImplementedException();
    }

    public Task<int> SaveOutboundShipment(ZENLARIX.Models.Write.OutboundShipping.OutboundShipment model, List<int> inventoryIDs)
    {
        // Reports 0 as the saved shipment's ID without storing the model or the inventory IDs, so
        // the shipment lists do not grow.
        return Task.FromResult(0);
    }

    public Task<int> SaveOutboundShippingTruckingInformation(ZENLARIX.Models.Write.OutboundShipping.OutboundShipmentTruckingInformation model, Media? driverPhoto = null)
    {
        throw new NotImplementedException();
    }

    public Task SaveOutboundShippingTruckingInformationAndAttachTruck(int outboundShipmentID, int cropYear, ZENLARIX.Models.Write.OutboundShipping.OutboundShipmentTruckingInformation outboundShipmentTruckingInformation, Media? driverPhoto = null)
    {
        throw new NotImplementedException();
    }

    public Task SaveShipmentValidation(int outboundShpmentID, int cropYear, IEnumerable<ZENLARIX.Models.Write.Inventories.InventoryValidationStatus> inventoryValidationStatuses)
    {
        // Completes without recording the validation statuses, so inventory returned by later
        // loads is unchanged.
        return Task.CompletedTask;
    }
    public Task UnloadShipment(int outboundShipmentID, int cropYear)
    {
        throw new NotImplementedException();
    }

    public Task<int> CreateCompleteBulkShipment(LiveBulkShipment bulkShipment, BulkWeighOut? bulkWeighOut = null)
    {
        throw new NotImplementedException();
    }

    public Task<int> SaveOutboundShipmentWithTruckingInfo(ZENLARIX.Models.Write.OutboundShipping.OutboundShipment model, List<int> inventoryIDs,
        int truckingInfoID)
    {
        throw new NotImplementedException();
    }
}

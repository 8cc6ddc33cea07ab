/*
 * Declares the asynchronous contract for outbound shipping: shipments, their manifests and
 * attached inventory, truck and driver details, bulk shipments and pending truck tags. Read-side
 * lookups return types from the Read model namespaces. The ForEdit lookups return the Write model
 * types that the matching Save methods accept, so a caller can load a record for edit, change it
 * and pass it back. Nearly every single-record call pairs its ID with a crop year. The one
 * exception is the pending truck tag lookup, which takes the ID alone.
 */
using System.Text.Json;
using ZENLARIX.Api.ClientModel;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Bulk;
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Models.Read.OutboundShipping;
using ZENLARIX.Models.Read.Plants;
using ZENLARIX.Models.Write.Bulk;
using ZENLARIX.Models.Write.Inventories;
using ZENLARIX.Models.Write.OutboundShipping;
using ZENLARIX.Reporting.Models;
using Microsoft.AspNetCore.Http;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace ZENLARIX.Api
{
    public interface IOutboundShippingModule : IApiAgreement
    {
        #region Outbound Shipment Methods
        /// <summary>
        /// The three single-shipment loaders take identical arguments and differ only in the result
        /// type: the bare shipment, the shipment with manifests, or the shipment with manifests and
        /// inventory.
        /// </summary>
        Task<Models.Read.OutboundShipping.OutboundShipment> LoadOutboundShipment(int outboundShipmentID, int cropYear);

        Task<Models.Write.OutboundShipping.OutboundShipment> LoadOutboundShipmentForEdit(int outboundShipmentID, int cropYear);

        Task<OutboundShipmentWithManifests> LoadOutboundShipmentWithManifests(int outboundShipmentID, int cropYear);

        Task<OutboundShipmentWithManifestsAndInventory> LoadOutboundShipmentWithManifestsAndInventory(int outboundShipmentID, int cropYear);

        /// <summary>
        /// Filters default to null, so callers may omit them; the same holds for every filter
        /// parameter below.
        /// </summary>
        Task<IEnumerable<Models.Read.OutboundShipping.OutboundShipment>> LoadOutboundShipments(OutboundShipmentFilters filters = null);

        Task<IEnumerable<OutboundShipmentWithManifests>> LoadOutboundShipmentsWithManifests(OutboundShipmentFilters filters = null);
        Task<OutboundShippingManifestDetailed> LoadOutboundShippingManifestDetailed(int shippingManifestID, int cropYear);
        Task<IEnumerable<Models.Read.OutboundShipping.OutboundShippingManifest>> LoadOutboundShippingManifests(OutboundShippingManifestFilters filters = null);
        Task<IEnumerable<OutboundShippingManifestDetailed>> LoadOutboundShippingManifestsDetailed(OutboundShippingManifestFilters filters = null);

        /// <summary>
        /// Yields Read trucking records, while the edit loader on the next line yields the Write
        /// type taken by the trucking save methods.
        /// </summary>
        Task<IEnumerable<Models.Read.OutboundShipping.OutboundShipmentTruckingInformation>> LoadUnassignedOutboundShipmentTruckingInformation(OutboundShipmentTruckingInformationFilters filters = null);

        Task<Models.Write.OutboundShipping.OutboundShipmentTruckingInformation> LoadOutboundShipmentTruckingInformationForEdit(int outboundShipmentTruckingInformationID, int cropYear);

        /// <summary>
        /// The two inventory queries differ in shape: available inventory is selected by an
        /// optional filter object, while attached inventory is selected by a shipment ID and crop
        /// year.
        /// </summary>
        Task<IEnumerable<Models.Read.Inventories.Inventory>> LoadInventoryAvailableForOutboundShipment(InventoryFilters filters = null);
        Task<IEnumerable<Models.Read.Inventories.Inventory>> LoadInventoryAttachedToOutboundShipment(int outboundShipmentID, int cropYear); 
        /// <summary>
        /// Returns an int, and the driver photo is optional with a null default. The crop year is
        /// not a separate argument here; it can only travel inside the model.
        /// </summary>
        Task<int> SaveOutboundShippingTruckingInformation(Models.Write.OutboundShipping.OutboundShipmentTruckingInformation model, Models.Read.Media driverPhoto = null);
        /// <summary>
        /// Takes the same model and optional photo as the save above, plus the shipment key used by
        /// AttachTruckToShipment, but returns no int.
        /// </summary>
        Task SaveOutboundShippingTruckingInformationAndAttachTruck(int outboundShipmentID, int cropYear, Models.Write.OutboundShipping.OutboundShipmentTruckingInformation outboundShipmentTruckingInformation, Models.Read.Media driverPhoto = null);
        Task AttachTruckToShipment(int outboundShipmentID, int outboundShipmentTruckingInformationID, int cropYear);
        /// <summary>
        /// Takes only the shipment key, with no trucking information ID, unlike
        /// AttachTruckToShipment.
        /// </summary>
        Task DetachShipmentFromTruck(int outboundShipmentID, int cropYear);
        Task DeleteOutboundShippingTruckingInformation(int outboundShipmentTruckingInformationID, int cropYear, DeleteInfo deleteInfo);

        /// <summary>
        /// Differs from SaveOutboundShipment only by the extra non-nullable trucking information
        /// ID. Both pass inventory as a list of IDs and return an int.
        /// </summary>
        Task<int> SaveOutboundShipmentWithTruckingInfo(Models.Write.OutboundShipping.OutboundShipment model, List<int> inventoryIDs, int truckingInfoID);

        Task<int> SaveOutboundShipment(Models.Write.OutboundShipping.OutboundShipment model, List<int> inventoryIDs);

        Task Delete(int outboundShipmentID, int cropYear, DeleteInfo deleteInfo);

        /// <summary>
        /// The parameter name outboundShpmentID is spelled as it stands; renaming it affects
        /// callers that use named arguments.
        /// </summary>
        Task SaveShipmentValidation(int outboundShpmentID, int cropYear, IEnumerable<InventoryValidationStatus> inventoryValidationStatuses);

        Task SaveDepartingOutboundShipmentTruckingInformation(Models.Write.OutboundShipping.OutboundShipmentDepartingTruckingInformation model);
        #endregion

        /// <summary>
        /// Declared outside both regions, between the shipment methods and the bulk shipment
        /// methods.
        /// </summary>
        Task UnloadShipment(int outboundShipmentID, int cropYear);

        #region Bulk Shipments
        Task<int> CreateBulkShipment(BulkShipment bulkShipment);

        /// <summary>
        /// The weigh-out argument is optional and defaults to null, so a complete bulk shipment can
        /// be created from the live shipment alone.
        /// </summary>
        Task<int> CreateCompleteBulkShipment(LiveBulkShipment bulkShipment, BulkWeighOut bulkWeighOut = null);
        #endregion

        #region Pending Outbound Shipment Truck Tags
        Task<PendingTruckTagModel> LoadPendingOutboundShipmentTruckingInformationTag(int pendingOutboundShipmentTruckingInformationID);
        #endregion
    }
}

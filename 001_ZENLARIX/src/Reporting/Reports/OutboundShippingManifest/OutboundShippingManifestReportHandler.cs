/*
 * Prepares the printable manifest for one outbound shipping manifest. The manifest ID and crop
 * year are fixed at construction, along with the logo taken from the shared header information.
 * Configure loads the detailed manifest, converts it to the reporting model through
 * BuildOutboundShippingManifestModel, loads the parent outbound shipment to copy its trucking
 * details, and then sets the logo parameter and the report's data source. The static builder maps
 * each read-side field and inventory row onto the reporting model. When it is given the detailed
 * manifest, it also copies the grower location and the shipping origin and destination.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Services;
using BriteLor.Utilities;
using Telerik.Reporting;
using Model = ZENLARIX.Models.Read.OutboundShipping;

namespace ZENLARIX.Reporting.Reports.OutboundShippingManifest
{
    /// <summary>
    /// The PrintJob attribute associates this handler with the OutboundShipmentManifest print job
    /// value.
    /// </summary>
    [PrintJob(PrintJob.OutboundShipmentManifest)]
    public class OutboundShippingManifestReportHandler : ReportHandler<OutboundShippingManifestReport>
    {
        private readonly IOutboundShippingModule _module;
        /// <summary>
        /// These two fields identify the single manifest this handler prints. Both come from the
        /// constructor and are passed unchanged to the manifest load in Configure.
        /// </summary>
        private readonly int _outboundShippingManifestID;
        private readonly int _cropYear;
        private readonly string _logo;

        public OutboundShippingManifestReportHandler(
            IOutboundShippingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider headerProvider,
            ITimeZoneProvider timeZoneProvider,
            int outboundShippingManifestID,
            int cropYear)
            : base(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
        {
            _module = module;
            _outboundShippingManifestID = outboundShippingManifestID;
            _cropYear = cropYear;
            // The logo is read once, when the handler is constructed, and Configure reuses that
            // string. A later change to the header information does not reach this instance.
            _logo = headerProvider.GetSharedReportHeaderInformation().Logo;
        }

        public override async Task Configure(OutboundShippingManifestReport report, CancellationToken token)
        {
            // Loads the detailed form of the manifest. The builder copies the grower location and
            // shipping fields only because it receives this derived type.
            Model.OutboundShippingManifestDetailed osm = await _module.LoadOutboundShippingManifestDetailed(_outboundShippingManifestID, _cropYear);

            OutboundShippingManifestWithInventory reportModel = BuildOutboundShippingManifestModel(osm);

            // Bring over trucking information from outbound shipment
            Model.OutboundShipmentTruckingInformation truckingInformation = (await _module.LoadOutboundShipment(osm.OutboundShipmentID, osm.CropYear))?.OutboundShipmentTruckingInformation;
            // The null-conditional access leaves truckingInformation null both when no shipment is
            // returned and when the shipment has no trucking information. In either case this
            // method does not assign TruckingInformation, and the builder never sets it.
            if (truckingInformation != null)
            {
                // The carrier address is flattened from the nested CarrierLocation into three
                // separate address lines plus a combined city, state and zip string.
                reportModel.TruckingInformation = new Models.OutboundShipmentTruckingInformation()
                {
                    CarrierName = truckingInformation.CarrierName,
                    CarrierAddressLine1 = truckingInformation.CarrierLocation.AddressLine1,
                    CarrierAddressLine2 = truckingInformation.CarrierLocation.AddressLine2,
                    CarrierAddressLine3 = truckingInformation.CarrierLocation.AddressLine3,
                    CarrierCityStateZip = truckingInformation.CarrierLocation.CityStateZip,
                    DriverName = truckingInformation.DriverName,
                    TruckDescription = truckingInformation.TruckDescription,
                    FrontTrailerDescription = truckingInformation.FrontTrailerDescription,
                    RearTrailerDescription = truckingInformation.RearTrailerDescription,
                    WeightCertNumber = truckingInformation.WeightCertNumber,
                };
            }
            // Sets the Logo report parameter from the value captured in the constructor.
            report.ReportParameters["Logo"].Value = _logo;

            // The single manifest object becomes the report's data source directly, unlike the
            // list-bound reports that fill an ObjectDataSource.
            report.DataSource = reportModel;
        }

        /// <summary>
        /// Copies a read-side manifest into the reporting model field by field, and it needs no
        /// handler instance because it is static. The enum-typed farming and product types are
        /// stored twice: once as their integer value and once as the text from GetEnumDescription.
        /// Inventory rows keep their nullable enum IDs as nullable ints, so a missing type stays
        /// null. Each inventory row becomes a new Models.Inventory in a new list.
        /// </summary>
        public static OutboundShippingManifestWithInventory BuildOutboundShippingManifestModel(Model.OutboundShippingManifestWithInventory model)
        {
            var osm = new OutboundShippingManifestWithInventory()
            {
                ID = model.ID,
                ManifestNumber = model.ManifestNumber,
                CropYear = model.CropYear,
                GrowerID = model.GrowerID,
                GrowerInformationID = model.GrowerInformationID,
                GrowerName = model.GrowerName,
                FieldID = model.FieldID,
                FieldInformationID = model.FieldInformationID,
                FieldName = model.FieldName,
                StaticVarietyID = model.StaticVarietyID,
                VarietyDescription = model.VarietyDescription,
                FarmingTypeID = (int)model.FarmingTypeID,
                FarmingTypeDescription = model.FarmingTypeID.GetEnumDescription(),
                ProductTypeID = (int)model.ProductTypeID,
                ProductTypeDescription = model.ProductTypeID.GetEnumDescription(),
                HashProductTypeID = model.HashProductTypeID,
                HashproductTypeDescription = model.HashProductTypeDescription,
                HandlerID = model.HandlerID,
                HandlerInformationID = model.HandlerInformationID,
                HandlerName = model.HandlerName,
                OutboundShipmentID = model.OutboundShipmentID,
                ShippedDate = model.ShipmentDepartedDTS,
                // Bring over inventories
                Inventories = model.Inventories.Select(inv => new Models.Inventory()
                {
                    ID = inv.ID,
                    DisplayID = inv.DisplayID,
                    HandlerBinID = inv.HandlerBinID,
                    GrowerID = inv.GrowerID,
                    GrowerName = inv.GrowerName,
                    FieldID = inv.FieldID,
                    FieldName = inv.FieldName,
                    StaticVarietyID = inv.StaticVarietyID,
                    VarietyDescription = inv.VarietyDescription,
                    ProductTypeID = (int?)inv.ProductTypeID,
                    ProductTypeDescription = inv.ProductTypeDescription,
                    FarmingTypeID = (int?)inv.FarmingTypeID,
                    FarmingTypeDescription = inv.FarmingTypeDescription,
                    HandlerID = inv.HandlerID,
                    HandlerName = inv.HandlerName,
                    CropYear = inv.CropYear,
                    GrossWeightLbs = inv.GrossWeightLbs,
                    TareWeightLbs = inv.TareWeightLbs,
                    NetWeightLbs = inv.NetWeightLbs,
                    ContractID = inv.ContractID,
                    ContractHandler = inv.ContractHandler,
                    ContractNumber = inv.ContractNumber,
                    OriginalRunID = inv.OriginalRunID,
                    OriginalRunPlantID = inv.OriginalRunPlantID,
                    OriginalRunPlantDescription = inv.OriginalRunPlantDescription,
                    OutboundShippingManifestID = inv.OutboundShippingManifestID,
                    OutboundShippingManifestNumber = inv.OutboundShippingManifestNumber,
                    InventoryContainerTypeDescription = inv.InventoryContainerTypeDescription,
                    BulkInventoryNotes = inv.BulkInventoryNotes,
                }).ToList(),
                InventoryCount = model.InventoryCount,
                InventoryGrossWeightLbs = model.InventoryGrossWeightLbs,
                InventoryNetWeightLbs = model.InventoryNetWeightLbs,
                InventoryTareWeightLbs = model.InventoryTareWeightLbs
            };

            // GrowerLocation information is lost in translation because initial model is of type manifest with inventories.
            // Which doesn't have those properties. However, we returned a OutboundShippingManifestDetailed from the app,
            // which DOES have those properties so we will account for that here.
            if (model is Model.OutboundShippingManifestDetailed outboundShippingManifest)
            {
                // Only these three fields depend on the runtime type. For any other input they
                // keep their default values.
                osm.GrowerLocationTextualRepresentation = outboundShippingManifest.GrowerLocationTextualRepresentation;
                osm.ShippedFrom = outboundShippingManifest.ShippedFrom;
                osm.ShippedTo = outboundShippingManifest.ShippedTo;
            }

            return osm;
        }
    }
}

/*
 * Produces the outbound shipment summary report and holds the shared model builder behind it. The
 * constructor stores the shipment ID, crop year and modules, and reads the header logo once.
 * Configure then awaits BuildOutboundShipmentModel with driver images on and sets the Logo
 * parameter. The builder loads the shipment and its detailed manifests, turns each manifest into
 * its reporting model, and copies the shipment fields. When trucking information exists, it builds
 * a trucking model, decrypting the driver photo if asked, and attaches it to every manifest.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Reports.OutboundShippingManifest;
using ZENLARIX.Services;
using BriteLor.Utilities;

namespace ZENLARIX.Reporting.Reports.OutboundShipment
{
    [PrintJob(PrintJob.OutboundShipmentSummary)]
    public class OutboundShipmentReportHandler : ReportHandler<OutboundShipmentReport>
    {
        public OutboundShipmentReportHandler(IOutboundShippingModule module,
            IMediaModule mediaModule,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider headerProvider,
            ITimeZoneProvider timeZoneProvider,
            int outboundShipmentID,
            int cropYear)
            : base(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
        {
            _module = module;
            _mediaModule = mediaModule;
            _outboundShipmentID = outboundShipmentID;
            _cropYear = cropYear;

            // The logo is read from the header provider at construction, not in Configure, so the
            // value captured here is the one every later Configure call uses.
            _logo = headerProvider.GetSharedReportHeaderInformation().Logo;
        }

        private IOutboundShippingModule _module;
        private IMediaModule _mediaModule;
        private int _outboundShipmentID;
        private int _cropYear;
        private string _logo;

        public override async Task Configure(OutboundShipmentReport report, CancellationToken token)
        {
            // The token is not forwarded, and the builder's module calls take none.
            report.DataSource = await BuildOutboundShipmentModel(_module, _outboundShipmentID, _cropYear, _mediaModule, true);
            report.ReportParameters["Logo"].Value = _logo;
        }

        /// <summary>
        /// mediaModule is only used when includeDriverImage is true and the trucking information
        /// has a driver photo ID, and in that case it must be non-null. Otherwise the defaults
        /// (null, false) are enough, which is how OutboundShipmentTagHandler calls it.
        /// </summary>
        public static async Task<global::ZENLARIX.Reporting.Models.OutboundShipment> BuildOutboundShipmentModel(IOutboundShippingModule module, int outboundShipmentID, int cropYear, IMediaModule mediaModule = null, bool includeDriverImage = false)
        {
            var shipment = await module.LoadOutboundShipment(outboundShipmentID, cropYear);
            // Manifests are selected by this shipment ID and crop year and converted one by one by
            // the manifest report handler's builder. They are then materialized with ToList, so
            // the trucking loop below updates the same objects that end up in the model.
            var manifests = (await module.LoadOutboundShippingManifestsDetailed(new OutboundShippingManifestFilters
            {
                OutboundShipmentID = outboundShipmentID,
                CropYear = cropYear
            })).Select(OutboundShippingManifestReportHandler.BuildOutboundShippingManifestModel).ToList();

            var model = new global::ZENLARIX.Reporting.Models.OutboundShipment
            {
                // Shipment fields are copied as they are, except that SiteLocationDescription is
                // filled from the shipment's SiteLocationTextualDescription.
                ID = shipment.ID,
                CropYear = shipment.CropYear,
                CreatedDateTime = shipment.CreatedDateTime,
                TruckingInformationAttachedDTS = shipment.TruckingInformationAttachedDTS,
                LoadedDTS = shipment.LoadedDTS,
                DepartedDTS = shipment.DepartedDTS,
                OutboundShippingManifests = manifests,
                StatusDescription = shipment.StatusDescription,
                SiteID = shipment.SiteID,
                SiteDescription = shipment.SiteDescription,
                SiteLocationDescription = shipment.SiteLocationTextualDescription
            };

            // Without trucking information, no image is loaded, the model's trucking property
            // stays unset, and each manifest keeps the TruckingInformation its builder gave it.
            if (shipment.OutboundShipmentTruckingInformation != null)
            {
                byte[] driverImageBytes = null;
                // Both a stored photo ID and includeDriverImage are needed; otherwise DriverImage
                // stays null.
                if (shipment.OutboundShipmentTruckingInformation.CurrentDriverPhotoID != null && includeDriverImage == true)
                {
                    var encryptedDriverImage = await mediaModule.LoadDriverImage(shipment.OutboundShipmentTruckingInformation.CurrentDriverPhotoID.Value);
                    // The stored image is symmetric-encrypted, and the decrypted bytes are JSON.
                    // System.Text.Json reads a byte array from a Base64 string, so the image bytes
                    // come out of that JSON text.
                    byte[] jsonBytes = CryptoSecurity.RawSymmetricDecrypt(encryptedDriverImage);
                    driverImageBytes = JsonSerializer.Deserialize<byte[]>(jsonBytes);
                }

                model.OutboundShipmentTruckingInformation = new global::ZENLARIX.Reporting.Models.OutboundShipmentTruckingInformation
                {
                    // CarrierLocation is dereferenced without a check, so trucking information
                    // reaching this point must carry a carrier location.
                    ID = shipment.OutboundShipmentTruckingInformation.ID,
                    CarrierID = shipment.OutboundShipmentTruckingInformation.CarrierID,
                    CarrierName = shipment.OutboundShipmentTruckingInformation.CarrierName,
                    CarrierAddressLine1 = shipment.OutboundShipmentTruckingInformation.CarrierLocation.AddressLine1,
                    CarrierAddressLine2 = shipment.OutboundShipmentTruckingInformation.CarrierLocation.AddressLine2,
                    CarrierAddressLine3 = shipment.OutboundShipmentTruckingInformation.CarrierLocation.AddressLine3,
                    CarrierCityStateZip = shipment.OutboundShipmentTruckingInformation.CarrierLocation.CityStateZip,
                    DriverID = shipment.OutboundShipmentTruckingInformation.DriverID,
                    DriverName = shipment.OutboundShipmentTruckingInformation.DriverName,
                    DriverImage = driverImageBytes,
                    TruckID = shipment.OutboundShipmentTruckingInformation.TruckID,
                    TruckLicensePlate = shipment.OutboundShipmentTruckingInformation.TruckLicensePlate,
                    TruckMarkedNumber = shipment.OutboundShipmentTruckingInformation.TruckMarkedNumber,
                    TruckDescription = shipment.OutboundShipmentTruckingInformation.TruckDescription,
                    FrontTrailerID = shipment.OutboundShipmentTruckingInformation.FrontTrailerID,
                    FrontTrailerLicensePlate = shipment.OutboundShipmentTruckingInformation.FrontTrailerLicensePlate,
                    FrontTrailerMarkedNumber = shipment.OutboundShipmentTruckingInformation.FrontTrailerMarkedNumber,
                    FrontTrailerDescription = shipment.OutboundShipmentTruckingInformation.FrontTrailerDescription,
                    RearTrailerID = shipment.OutboundShipmentTruckingInformation.RearTrailerID,
                    RearTrailerLicensePlate = shipment.OutboundShipmentTruckingInformation.RearTrailerLicensePlate,
                    RearTrailerMarkedNumber = shipment.OutboundShipmentTruckingInformation.RearTrailerMarkedNumber,
                    RearTrailerDescription = shipment.OutboundShipmentTruckingInformation.RearTrailerDescription,
                    GrossWeightLbs = shipment.OutboundShipmentTruckingInformation.GrossWeightLbs,
                    TareWeightLbs = shipment.OutboundShipmentTruckingInformation.TareWeightLbs,
                    NetWeightLbs = shipment.OutboundShipmentTruckingInformation.NetWeightLbs,
                    WeightCertNumber = shipment.OutboundShipmentTruckingInformation.WeightCertNumber,
                };

                // Every manifest's TruckingInformation is replaced by the shipment-level trucking
                // model, overriding whatever the manifest builder set.
                foreach (var manifest in model.OutboundShippingManifests)
                {
                    manifest.TruckingInformation = model.OutboundShipmentTruckingInformation;
                }
            }

            return model;
        }
    }
}

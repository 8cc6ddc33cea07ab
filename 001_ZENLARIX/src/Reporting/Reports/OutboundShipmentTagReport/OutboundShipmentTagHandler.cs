/*
 * Produces the outbound shipment tag report from the shipment ID and crop year given at
 * construction. Configure reuses OutboundShipmentReportHandler.BuildOutboundShipmentModel and
 * binds its result as the report's data source.
 */
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.OutboundShipmentTagReport;
using ZENLARIX.Reporting.Reports.OutboundShipment;
using ZENLARIX.Services;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.OutboundShipmentTagReport
{
    [PrintJob(PrintJob.OutboundShipmentTag)]
    public class OutboundShipmentTagHandler : ReportHandler<OutboundShipmentTag>
    {
        public OutboundShipmentTagHandler(IOutboundShippingModule module,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider headerProvider,
            ITimeZoneProvider timeZoneProvider,
            int outboundShipmentID,
            int cropYear)
            : base(cultureProvider, weightUnitProvider, headerProvider, timeZoneProvider)
        {
            _module = module;
            _outboundShipmentID = outboundShipmentID;
            _cropYear = cropYear;
        }

        private IOutboundShippingModule _module;
        private int _outboundShipmentID;
        private int _cropYear;

        public override async Task Configure(OutboundShipmentTag report, CancellationToken token)
        {
            // Called with the default arguments, so no media module is needed and DriverImage
            // stays null. No Logo parameter is set here, and the token is unused.
            report.DataSource = await OutboundShipmentReportHandler.BuildOutboundShipmentModel(_module, _outboundShipmentID, _cropYear);
        }
    }
}

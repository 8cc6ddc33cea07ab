/*
 * Fills the pending truck tag print job. The handler is built for one trucking information record,
 * whose ID the constructor keeps. Configure loads that record's tag model from the outbound
 * shipping module and assigns it as the report's whole data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Services;
using ZENLARIX.Reporting.Models;
using System;
using System.Threading;

namespace ZENLARIX.Reporting.Reports.PendingTruckTagReport
{
    [PrintJob(PrintJob.PendingTruckTag)]
    public class PendingTruckTagReportHandler : ReportHandler<ZENLARIX.Reporting.PendingTruckTag>
    {
        private IOutboundShippingModule _module;
        private int _outboundShipmentTruckingInformationID;
        public PendingTruckTagReportHandler(IOutboundShippingModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int outboundShipmentTruckingInformationID) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _outboundShipmentTruckingInformationID = outboundShipmentTruckingInformationID;
        }

        public async override System.Threading.Tasks.Task Configure(ZENLARIX.Reporting.PendingTruckTag report, CancellationToken cancellationToken)
        {
            PendingTruckTagModel pendingTruck = await _module.LoadPendingOutboundShipmentTruckingInformationTag(_outboundShipmentTruckingInformationID);
            // The single model object becomes the data source directly, with no object data source
            // lookup.
            report.DataSource = pendingTruck;
        }
    }
}

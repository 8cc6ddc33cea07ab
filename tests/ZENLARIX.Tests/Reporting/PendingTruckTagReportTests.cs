/*
 * Checks that the pending truck tag binds the model loaded for ID 31.
 */
using ZENLARIX.Api;
using ZENLARIX.Reporting.Reports.PendingTruckTagReport;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class PendingTruckTagReportTests
{
    [Fact]
    public Task PendingTruckTagBindsTheTruckingInformationsTag() => Print(typeof(PendingTruckTagReportHandler),
        (IOutboundShippingModule m) => m.LoadPendingOutboundShipmentTruckingInformationTag(31), 31);
}

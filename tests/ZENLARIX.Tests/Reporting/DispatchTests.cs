/*
 * Checks that DispatchReportHandler passes every filter to LoadDispatchReportingData: crop year;
 * site, grower, carrier, load and dispatch-grower IDs; the date range; tag filters; and a dispatch
 * status of pending but not received.
 */
using ZENLARIX.Api.Reporting;
using ZENLARIX.Reporting.Reports.Dispatch;
using static ZENLARIX.Tests.Reporting.ReportKit;

namespace ZENLARIX.Tests.Reporting;

public class DispatchTests
{
    [Fact]
    public Task DispatchesForEveryDeclaredFilter() => Check(typeof(DispatchReportHandler),
        (IDispatchReportingModule m, DispatchReportingFilters f) => m.LoadDispatchReportingData(f),
        f => f.CropYear == Year && Ids(f.SiteIDs, SiteId) && Ids(f.GrowerIDs, GrowerId) && Ids(f.CarrierIDs, CarrierId) && Ids(f.LoadIDs, LoadId)
            && Ids(f.DispatchGrowerIDs, DispatchGrowerId) && f.DispatchStatus.Pending && !f.DispatchStatus.Received && Range(f.DateRanges) && Tags(f.TagFilters));
}

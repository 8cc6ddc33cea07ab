/*
 * Fills a site transfer tag report with a single site transfer loaded by ID and crop year. The IDs
 * are fixed at construction, and Configure fetches the record through the site transfer module and
 * binds it directly as the report's data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Reporting.Filters;
using ZENLARIX.Services;
using System.Threading;
using Telerik.Reporting;
using System.Threading.Tasks;

namespace ZENLARIX.Reporting.Reports.SiteTransferTagReport;

[PrintJob(PrintJob.SiteTransferTag)]
public class SiteTransferTagReportHandler : ReportHandler<SiteTransfer>
{
    private ISiteTransferModule _module;

    int _siteTransferID;
    int _cropYear;

    public SiteTransferTagReportHandler(ISiteTransferModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int siteTransferID, int cropYear) :
        base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {
        _module = module;
       
        _siteTransferID = siteTransferID;
         _cropYear = cropYear;

    }

    public override async Task Configure(SiteTransfer report, CancellationToken cancellationToken)
    {
        var siteTransfer = await _module.LoadSiteTransferTag(_siteTransferID, _cropYear);
        // The loaded object itself becomes the report data source, with no list wrapping or field
        // mapping.
        report.DataSource = siteTransfer;
    }
}

/*
 * Fills the pre-entry tag print job. The handler is built for one pending load and crop year, both
 * kept from the constructor. Configure loads that tag model from the pending load module and makes
 * it the report's data source.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Services;
using ZENLARIX.Reporting.Models;
using System.Threading;

namespace ZENLARIX.Reporting.Reports.PreEntryTagReport
{
    [PrintJob(PrintJob.PreEntryTag)]
    public class PreEntryTagReportHandler : ReportHandler<ZENLARIX.Reporting.PreEntryTag>
    {
        private IPendingLoadModule _module;
        private int _pendingLoadID;
        private int _cropYear;
        public PreEntryTagReportHandler(IPendingLoadModule module, ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider, int pendingLoadID, int cropYear) : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            _module = module;
            _pendingLoadID = pendingLoadID;
            _cropYear = cropYear;
        }

        public async override System.Threading.Tasks.Task Configure(ZENLARIX.Reporting.PreEntryTag report, CancellationToken cancellationToken)
        {
            // Both values are set only in the constructor, so each handler serves exactly one
            // pending load and crop year.
            PreEntryTagModel preEntryTag = await _module.LoadPreEntryTag(_pendingLoadID, _cropYear);
            report.DataSource = preEntryTag;
        }
    }
}
